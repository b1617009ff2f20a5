/*
 * Checks hostages and zones: health drains, losses counted in currenthostageNumber, zone rules by
 * difficulty, and kills counted once. Middle is the living zombie on point mp2.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HostageTests
{
	static GameObject Middle { get { return Play.Zombies.First(z => z.GetComponent<AImove>().pointObj.name == "mp2"); } }

	[Fact]
	public void OnLevelThreeZombiesAndZonesDrainHostagesWhoseDeathsLoseTheLevel()
	{
		Play.Level(3);
		bool zoneDrain = false;
		// Runs at most 1000 steps of 0.1 s, about 100 s of play, and stops at game over.
		for (int i = 0; i < 1000 && Play.Game.gamestate != gameState.gameOver; i++) {
			Play.Do("wait 0.1");
			zoneDrain |= ((UILabel[])GameObject.FindObjectsOfType(typeof(UILabel))).Any(l => l.transform.parent.parent.name.StartsWith("renzhi") && l.text == "-6");
		}
		Assert.True(zoneDrain);
		Assert.Equal(3, Play.Game.currenthostageNumber);
		Assert.True(Play.Find("loser").activeSelf);
	}

	/// <summary>
	/// Level two hunters keep 100 health for 5.2 s. After key m they each lose 3, shown as -3.
	/// </summary>
	[Fact]
	public void AfterTheAlertOnLevelTwoEveryHunterLosesHealthEveryFiveSeconds()
	{
		Play.Level(2);
		Play.Do("wait 5.2");
		Assert.All(Play.Zombies, z => Assert.Equal(100, z.GetComponent<AIproperty>().aiBlood));
		Play.Do("key m", "wait 5.2");
		Assert.All(Play.Zombies, z => Assert.Equal(97, z.GetComponent<AIproperty>().aiBlood));
		Assert.Equal("-3", Play.Zombies[0].GetComponentsInChildren<UILabel>()[0].text);
	}

	/// <summary>
	/// On difficulty 0, the mp2 zombie that reaches the zone after 48 s is removed without counting
	/// a kill. Difficulty 1 loses the level instead.
	/// </summary>
	[Fact]
	public void TheZoneOfLevelOneRemovesTheZombieOnEasyAndLosesOnHarder()
	{
		Play.Level(1);
		GameObject middle = Middle;
		Play.Do("wait 48");
		Assert.True(middle == null);
		Assert.Equal(gameState.sniperModeClose, Play.Game.gamestate);
		Assert.Equal(0, Play.Game.currentlevelNumber);
		Play.Level(1, 1);
		Play.Do("wait 48");
		Assert.Equal(gameState.gameOver, Play.Game.gamestate);
		Assert.True(Play.Find("loser").activeSelf);
	}

	/// <summary>
	/// A second report of the same death through jisuanAiBloodDelete leaves the kills,
	/// upenemynumber and adGetLevelPoint at one.
	/// </summary>
	[Fact]
	public void AKillIsCountedOnceHoweverOftenItIsReported()
	{
		Play.Level(0);
		GameObject zombie = Play.Zombies[0];
		Play.Shoot(zombie);
		zombie.GetComponent<AIproperty>().jisuanAiBloodDelete(zombie, "die1");
		Assert.Equal((1, 1), (Play.Game.currentlevelNumber, enemyManager.enemymanager.upenemynumber));
		Assert.Single(moveManager.movemanager.adGetLevelPoint);
	}

	/// <summary>
	/// Each shot at the renzhi part takes 50, so the second shot kills the hostage.
	/// </summary>
	[Fact]
	public void ShootingAHostageHurtsItAndCanKillIt()
	{
		Play.Level(0);
		GameObject hostage = Play.Find("renzhi1");
		Play.Shoot(hostage, "renzhi");
		Assert.Equal(50, hostage.GetComponent<AIproperty>().aiBlood);
		Assert.Equal("-50", hostage.GetComponentsInChildren<UILabel>()[0].text);
		Play.Shoot(hostage, "renzhi");
		Assert.True(hostage.GetComponent<AIblood>().isDead);
		Assert.Equal("dunsiwang", hostage.transform.FindChild("man1").GetComponent<Animation>().playing);
		Assert.Equal(1, Play.Game.currenthostageNumber);
	}
}
