/*
 * Checks how a level ends and what it counts: winning by kills, losing to the zone or the clock,
 * the pause zone, and the targets for each level and difficulty. The win and loss screens and
 * their saves are read after the short delays the tests wait for.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class OutcomeTests
{
	[Fact]
	public void ReachingTheTargetWinsShowsTheScreenAfterTwoSecondsAndOpensTheNextLevel()
	{
		Play.Level(0);
		// Fires up to 30 shots, preferring the zombie on mp2, until the game ends. Nine kills win
		// level 0.
		for (int i = 0; i < 30 && Play.Game.gamestate != gameState.gameOver; i++)
			Play.Shoot(Play.Zombies.OrderBy(z => z.GetComponent<AImove>().pointObj.name == "mp2" ? 0 : 1).First());
		Assert.Equal(9, Play.Game.currentlevelNumber);
		Assert.Null(Play.Find("winner"));
		// The winner screen is not found until about 2 s after the last kill. Then the
		// interstitial, gold, headshots and the unlocking of level 1 are checked.
		string said = Play.Do("wait 2.1");
		Assert.Contains("interstitial 'gamegift'", said);
		Assert.Equal(Play.Player.gold.ToString(), Play.Text("gold"));
		Assert.Equal(Play.Player.headshotNumber.ToString(), Play.Text("headshots"));
		Assert.Equal(Play.Player.gold, PlayerPrefs.GetInt("gold"));
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("levelid"), PlayerPrefs.GetInt("level1")));
		Assert.Equal(0, Play.Get<AudioSource>("beijing").volume);
	}

	[Fact]
	public void AZombieInTheZoneLosesTheLevelRemovesTheEnemiesAndSavesGoldAndArmour()
	{
		Play.Start("kaishi");
		PlayerPrefs.SetInt("armor", 10);
		Play.Do("click beginGame", "click selectlevel", "click levelone", "wait 7.2");
		// One kill pays the 10 gold saved below. Leaving the mp2 zombie alive lets it reach the
		// zone within the 45 s wait.
		Play.Shoot(Play.Zombies.First(z => z.GetComponent<AImove>().pointObj.name != "mp2"));
		Play.Do("wait 45");
		Assert.Equal(gameState.gameOver, Play.Game.gamestate);
		Assert.True(Play.Find("loser").activeSelf);
		Assert.Null(Play.Find("zhujiemian"));
		Assert.Empty(Play.Find("aiFatherSet").GetComponentsInChildren<AImove>());
		Assert.Equal(10, PlayerPrefs.GetInt("gold"));
		Assert.Equal(Play.Player.armor, PlayerPrefs.GetInt("armor"));
		Assert.Equal(0, Play.Get<AudioSource>("beijing").volume);
	}

	[Fact]
	public void ThePauseZoneStopsTimeShowsTheCountsAndItsButtonsResumeOrLeave()
	{
		Play.Level(0);
		Assert.Contains("gamepause", Play.Do("tap 50 700"));
		float t = Play.Game.timeAlgorithmNamber;
		Play.Do("wait 2");
		// Pausing sets timeScale to 0, so the clock value t does not move during the 2 s wait.
		Assert.Equal((gameState.gamePause, 0f, t), (Play.Game.gamestate, Time.timeScale, Play.Game.timeAlgorithmNamber));
		Assert.Equal(("9", "0", "4", "0"), (Play.Text("target"), Play.Text("killed"), Play.Text("hostageLimit"), Play.Text("hostagesLost")));
		Assert.StartsWith("eliminate nine zombies", Play.Text("goal"));
		Assert.Null(Play.Find("zhujiemian"));
		Play.Do("click continuegame");
		Assert.Equal((gameState.sniperModeClose, 1f), (Play.Game.gamestate, Time.timeScale));
		Assert.True(Play.Find("zhujiemian").activeSelf);
		Play.Do("tap 50 700", "click returnlevel");
		Assert.Equal(("xuanlevel", 1f), (PlayerLoop.sceneName, Time.timeScale));
		Play.Do("click levelone", "wait 7.2", "tap 50 700", "click returnxuandaoju");
		Assert.Equal("xuandaoju", PlayerLoop.sceneName);
		Play.Do("click selectlevel", "click levelone", "wait 7.2", "tap 50 700", "click returnzhujianmian");
		Assert.Equal(("kaishi", 1f), (PlayerLoop.sceneName, Time.timeScale));
	}

	[Fact]
	public void TargetsFollowTheLevelAndDifficulty()
	{
		// Each row holds the level and difficulty, then levelNumber, levelTimeMax, hostageNumber
		// and aiattack. For example, level 0 on difficulty 2 needs 15 kills in 90 s, with 2
		// hostages and an attack of 17. Only level 1 has a bossTime, which is 40.
		int[,] expected = { { 0, 2, 15, 90, 2, 17 }, { 1, 1, 14, 120, 3, 15 }, { 2, 0, 12, 120, 3, 11 }, { 3, 2, 20, 120, 2, 17 } };
		for (int i = 0; i < 4; i++) {
			Play.Level(expected[i, 0], expected[i, 1], RuntimePlatform.Android, "wait 0.1");
			gameManager g = Play.Game;
			Assert.Equal(new[] { expected[i, 2], expected[i, 3], expected[i, 4], expected[i, 5] }, new[] { g.levelNumber, (int)g.levelTimeMax, g.hostageNumber, g.aiattack });
			Assert.Equal(expected[i, 0] == 1 ? 40 : 0, g.bossTime);
		}
	}

	[Fact]
	public void TheClockCountsWholeSecondsOnlyInPlayAndLosesAtZero()
	{
		// The clock stays at 0 through the intro. levelFall is floor(120 - t), so starting from t
		// = 118.5, about 0.6 s later t is near 119.1 and floor(0.9) = 0 ends the level.
		Play.Level(0, 0, RuntimePlatform.Android, "wait 3");
		Assert.Equal(0, Play.Game.timeAlgorithmNamber);
		Play.Do("wait 5.5");
		Assert.Equal(Mathf.FloorToInt(120 - Play.Game.timeAlgorithmNamber), Play.Game.levelFall);
		Assert.Equal(Play.Game.levelFall.ToString(), Play.Text("seconds"));
		Play.Game.timeAlgorithmNamber = 118.5f;
		Play.Do("wait 0.1");
		Assert.Equal(gameState.sniperModeClose, Play.Game.gamestate);
		Play.Do("wait 0.5");
		Assert.Equal(gameState.gameOver, Play.Game.gamestate);
		Assert.True(Play.Find("loser").activeSelf);
	}
}
