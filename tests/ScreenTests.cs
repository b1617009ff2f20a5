/*
 * Three xUnit tests drive the game through the Play helper: each starts the kaishi scene or a
 * level, runs scripted clicks and waits, then reads UI fill amounts, label text, audio volumes or
 * rotations. The first checks the HUD and that a zombie's bar faces the current camera. The second
 * checks that clicking guanyin silences sounds and that a fresh level restores volumes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void TheHudShowsTimeBloodArmourBulletsAndBarsFaceTheActiveCamera()
	{
		Play.Start("kaishi");
		// Set before the level loads, so the HUD shows 20 armour.
		PlayerPrefs.SetInt("armor", 20);
		Play.Do("click beginGame", "click selectlevel", "click levelone", "wait 7.2", "wait 12");
		Assert.Equal(1 - Play.Game.timeAlgorithmNamber / 120, Play.Get<UISprite>("time").fillAmount, 2);
		Assert.Equal(("100", "20", 1f, 1f), (Play.Text("bloodValue"), Play.Text("armorValue"), Play.Get<UISprite>("blood").fillAmount, Play.Get<UISprite>("armor").fillAmount));
		Assert.Equal(0.518f, Play.Get<UISprite>("bullet").fillAmount);
		GameObject zombie = Play.Zombies[0];
		Transform bar = zombie.transform.FindChild("bar");
		Vector3 eye = cameraManager.cameramanager.mianCamera.transform.position;
		// A dot product of 1 means the bar's forward axis points straight at the main camera.
		Assert.Equal(1, Vector3.Dot(bar.forward, (eye - bar.position).normalized), 3);
		GameObject target = Play.Zombies[1];
		Play.Shoot(target, "tou");
		Assert.Equal(("-100", 0f), (target.GetComponentsInChildren<UILabel>()[0].text, target.GetComponentsInChildren<UISprite>()[0].fillAmount));
		Assert.Equal(0.368f, Play.Get<UISprite>("bullet").fillAmount);
		// After the shot the bar must face the secondary camera instead.
		eye = cameraManager.cameramanager.secondaryCamera.transform.position;
		Assert.Equal(1, Vector3.Dot(bar.forward, (eye - bar.position).normalized), 3);
	}

	[Fact]
	public void SoundsInPlayFollowTheSetting()
	{
		Play.Start("kaishi");
		Play.Do("click guanyin", "click beginGame", "click selectlevel", "click levelone");
		Assert.All(musicManager.musicmanager.shengyin, s => Assert.Equal(0, s.GetComponent<AudioSource>().volume));
		Assert.All((UIPlaySound[])GameObject.FindObjectsOfType(typeof(UIPlaySound)), a => Assert.Equal(0, a.volume));
		Play.Level(0, 0, RuntimePlatform.Android, "wait 0.1");
		// Only the fifth shengyin source plays at 0.3.
		Assert.Equal(new[] { 1, 1, 1, 1, 0.3f, 1, 1, 1 }, musicManager.musicmanager.shengyin.Select(s => s.GetComponent<AudioSource>().volume));
		Assert.All(musicManager.musicmanager.uips, a => Assert.Equal(0.7f, a.volume));
	}

	[Fact]
	public void TheSceneLightTurnsAndPropsSpin()
	{
		Play.Level(0, 0, RuntimePlatform.Android, "wait 0.1");
		Transform sun = Play.Find("Directional Light").transform, prop = ((propProperty)GameObject.FindObjectsOfType(typeof(propProperty))[0]).transform;
		float turn = sun.eulerAngles.z, spin = prop.eulerAngles.y;
		Play.Do("wait 0.1");
		// Adding 354 modulo 360 is a 6 degree backward turn, e.g. 0 becomes 354, while the prop
		// turns 6 degrees forward.
		Assert.Equal((turn + 354) % 360, sun.eulerAngles.z, 2);
		Assert.Equal((spin + 6) % 360, prop.eulerAngles.y, 2);
	}
}
