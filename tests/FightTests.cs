/*
 * Checks shooting on level 0 through Play.Shoot, which waits until shejikaiguan is 2, aims and
 * then taps the fire zone. The tests cover ammo, cooling and reload, gold by the body part hit,
 * props, bullet holes and new waves.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FightTests
{
	/// <summary>
	/// A headshot leaves 3 of 4 rounds, puts the gun in state 1 and pays 20 gold, and a body shot
	/// then pays 10 more, making 30. Two presses of i spend the last rounds. State 3 reloads, and
	/// about 5 s later the clip is back to 4 and the state to 2.
	/// </summary>
	[Fact]
	public void ShotsSpendAmmoCoolDownReloadAndScoreByThePartHit()
	{
		Play.Level(0);
		GameObject[] zombies = Play.Zombies;
		Play.Shoot(zombies[0], "tou");
		Assert.Equal((3, 1), (Play.Player.zidanCurve, Play.Player.shejikaiguan));
		Assert.True(Play.Find("cooling").activeSelf);
		Assert.Equal((20, 1, 1), (Play.Player.gold, Play.Player.headshotNumber, Play.Game.currentlevelNumber));
		Assert.True(Play.Get<AudioSource>("baotou").isPlaying);
		Assert.NotNull(Play.Find("headshot(Clone)"));
		Assert.Equal("die1", zombies[0].transform.FindChild("man1").GetComponent<Animation>().playing);
		Play.Shoot(zombies[1]);
		Assert.Equal((30, 2), (Play.Player.gold, Play.Game.currentlevelNumber));
		Play.Do("wait 1.1", "key i", "wait 1.1", "key i", "wait 0.1");
		Assert.Equal((0, 3), (Play.Player.zidanCurve, Play.Player.shejikaiguan));
		Play.Do("wait 2");
		Assert.True(Play.Get<AudioSource>("zhuangdan").isPlaying);
		Play.Do("wait 3.2");
		Assert.Equal((4, 2), (Play.Player.zidanCurve, Play.Player.shejikaiguan));
		Assert.Equal(100, zombies[0].transform.position.y);
		Play.Do("wait 1");
		Assert.True(zombies[0] == null);
	}

	/// <summary>
	/// A blood prop raises health from 100 to 120. Any other prop leaves health as it is and pushes
	/// the clock below -8.
	/// </summary>
	[Fact]
	public void ShootingAPropGivesItsBonusAndOtherHitsLeaveABulletHoleThatGoes()
	{
		Play.Level(0);
		GameObject prop = ((propProperty)GameObject.FindObjectsOfType(typeof(propProperty))[0]).gameObject;
		bool blood = prop.tag == "addblood";
		Play.Do("wait 1");
		Play.Shoot(prop, null);
		Assert.True(prop == null);
		Assert.Equal(blood ? 120 : 100, Play.Player.blood);
		Assert.True(blood || Play.Game.timeAlgorithmNamber < -8);
		Play.Shoot(Play.Find("cover0"), null);
		GameObject hole = Play.Find("danheng");
		Light flash = Play.Find("flash").GetComponent<Light>();
		int toggles = 0;
		for (int i = 0; i < 6; i++) {
			bool lit = flash.enabled;
			Play.Do("wait 0.03");
			if (flash.enabled != lit) toggles++;
		}
		Assert.True(toggles >= 2);
		Play.Do("wait 1.1");
		Assert.Null(Play.Find("flash"));
		Play.Do("wait 0.5");
		Assert.Null(Play.Find("impact"));
		Play.Do("wait 3.5");
		Assert.True(hole == null);
	}

	/// <summary>
	/// Four zombies start. Two kills leave two, and the third kill brings a wave with 50 health on
	/// the three freed points and resets upenemynumber to 0.
	/// </summary>
	[Fact]
	public void ThreeKillsBringAWaveOnTheFreedPoints()
	{
		Play.Level(0);
		GameObject[] first = Play.Zombies;
		Transform[] freed = first.Take(3).Select(z => z.GetComponent<AImove>().pointObj).ToArray();
		for (int i = 0; i < 2; i++) Play.Shoot(first[i]);
		Assert.Equal(2, Play.Zombies.Length);
		Play.Shoot(first[2]);
		Play.Do("wait 0.1");
		GameObject[] wave = Play.Zombies.Except(first).ToArray();
		Assert.Equal(freed, wave.Select(z => z.GetComponent<AImove>().pointObj));
		Assert.All(wave, z => Assert.Equal(50, z.GetComponent<AIproperty>().aiBlood));
		Assert.Equal(0, enemyManager.enemymanager.upenemynumber);
	}
}
