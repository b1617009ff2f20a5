/*
 * Checks enemies on levels started by Play.Level on a fresh save: hostages crouching, zombies
 * hunting hostages, soldiers taking the monster points and hitting the player, and the level-one
 * boss. Waits count game seconds after the 7.2-second intro that Play.Level already passes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	/// <summary>
	/// Hostages are found by the names renzhi0 to renzhi4, and any name no longer found is skipped.
	/// </summary>
	static GameObject[] Hostages { get { return Enumerable.Range(0, 5).Select(i => Play.Find("renzhi" + i)).Where(h => h != null).ToArray(); } }

	/// <summary>
	/// Each of the four zombies starts at 50 health and targets the nearest of five hostages. By 55
	/// s it is within 5 units playing attack1, and the target's health, hit but alive, stays a
	/// multiple of four.
	/// </summary>
	[Fact]
	public void HostagesCrouchAndZombiesHuntTheNearestAndAttackWithinFive()
	{
		Play.Level(1);
		Assert.Equal(5, Hostages.Length);
		Assert.All(Hostages, h => Assert.Equal("dun", h.transform.FindChild("man1").GetComponent<Animation>().playing));
		Assert.Contains(new[] { 0.8f, 1, 1.2f, 1.5f, 1.8f }, s => s == Hostages[0].transform.FindChild("man1").GetComponent<Animation>()["dun"].speed);
		GameObject zombie = Play.Zombies[0];
		Assert.Equal((4, 50), (Play.Zombies.Length, zombie.GetComponent<AIproperty>().aiBlood));
		GameObject target = zombie.GetComponent<PathFind>().target;
		Assert.Same(Hostages.OrderBy(h => Vector3.Distance(h.transform.position, zombie.transform.position)).First(), target);
		Play.Do("wait 55");
		Assert.True(Vector3.Distance(zombie.transform.position, target.transform.position) < 5);
		Assert.Equal("attack1", zombie.GetComponent<AImove>().strMotion);
		Assert.InRange(target.GetComponent<AIproperty>().aiBlood, 1, 99);
		Assert.Equal(0, target.GetComponent<AIproperty>().aiBlood % 4);
	}

	/// <summary>
	/// Key m, a first shot or a direct initialJennifer call each bring five soldiers. After key m,
	/// each stands in state ai6 on its own point, mp0 to mp4, and no free monster point is left.
	/// </summary>
	[Fact]
	public void TheFirstShotOrMBringsSoldiersOntoTheMonsterPoints()
	{
		Play.Level(0);
		Play.Do("key m");
		GameObject[] soldiers = ((AIshoot[])GameObject.FindObjectsOfType(typeof(AIshoot))).Select(s => s.gameObject).ToArray();
		Assert.All(soldiers, s => Assert.Equal(aiMoveState.ai6, s.GetComponent<AImove>().aimoveState));
		Assert.Equal(new[] { "mp0", "mp1", "mp2", "mp3", "mp4" }, soldiers.Select(s => s.GetComponent<AImove>().pointObj.name).OrderBy(n => n));
		Assert.Empty(moveManager.movemanager.cMonsterPoint);
		Assert.Equal(soldiers[0].GetComponent<AImove>().pointObj.position, soldiers[0].transform.position);
		Play.Level(0);
		Play.Shoot(Play.Zombies[0]);
		Assert.Equal(1, Play.Player.ijingdong);
		Assert.Equal(5, GameObject.FindObjectsOfType(typeof(AIshoot)).Length);
		Play.Level(0);
		enemyManager.enemymanager.initialJennifer();
		Assert.Equal(5, GameObject.FindObjectsOfType(typeof(AIshoot)).Length);
	}

	/// <summary>
	/// With 3 armour and 30 health, the first hit of 11 takes all 3 armour and 8 health, leaving
	/// 22. The next hit leaves 11.
	/// </summary>
	[Fact]
	public void SoldiersHitArmourFirstThenBloodAndKillThePlayerAtZero()
	{
		Play.Start("kaishi");
		PlayerPrefs.SetInt("armor", 3);
		PlayerPrefs.SetInt("blood", 30);
		Play.Do("click beginGame", "click selectlevel", "click levelone", "wait 7.2", "key m");
		while (Play.Player.armor == 3 && Play.Game.gamestate != gameState.gameOver) Play.Do("wait 0.1");
		Assert.Equal((0, 22), (Play.Player.armor, Play.Player.blood));
		Assert.True(Play.Get<AudioSource>("aisheji").isPlaying);
		Play.Do("wait 0.1");
		Assert.NotEqual(Play.Find("cameraPoint0").transform.position, Play.Find("Main Camera").transform.position);
		Play.Do("wait 0.3");
		Assert.Equal(Play.Find("cameraPoint0").transform.position, Play.Find("Main Camera").transform.position);
		while (Play.Player.blood == 22) Play.Do("wait 0.1");
		Assert.Equal(11, Play.Player.blood);
		Play.Do("wait 60");
		Assert.Equal(0, Play.Player.blood);
		Assert.True(Play.Find("loser").activeSelf);
		Assert.Equal(gameState.gameOver, Play.Game.gamestate);
	}

	[Fact]
	public void LevelOneBringsTheBossAtItsBossTime()
	{
		Play.Level(1);
		Play.Do("wait 58");
		Assert.Empty(GameObject.FindObjectsOfType(typeof(AIshoot)));
		Play.Do("wait 2");
		AIproperty boss = Play.Get<AIproperty>("xiaoguaishuaxin");
		Assert.Equal((1, 100, aiMoveState.ai7), (boss.bossbiaozhi, boss.aiBlood, boss.GetComponent<AImove>().aimoveState));
		Assert.Single(GameObject.FindObjectsOfType(typeof(AIshoot)));
		Play.Level(1);
		// Health is raised to 10000 so that the soldiers, which kill a player within 60 s in the
		// test above, cannot end the level during the wait.
		Play.Player.blood = 10000;
		Play.Shoot(Play.Zombies[0]);
		Play.Do("wait 60");
		Assert.Single((AImove[])GameObject.FindObjectsOfType(typeof(AImove)), m => m.aimoveState == aiMoveState.ai7);
	}
}
