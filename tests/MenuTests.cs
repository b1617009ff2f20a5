/*
 * Walks the menus from the kaishi scene on a fresh save by clicking named buttons: sound, exit and
 * links, equipment and shop, and level select with difficulty. PlayerLoop.sceneName tells which
 * scene is loaded, and PlayerPrefs values are read back to check what was saved.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// First launch writes gunlock0 as 1 and blood as 100. Clicking guanyin mutes the music and
	/// saves sound as 1, and clicking kaiyin brings the volume back to 1.
	/// </summary>
	[Fact]
	public void FirstLaunchWritesTheSaveKeepsOneChargingObjectAndTogglesSound()
	{
		Play.Start("kaishi");
		Assert.Equal(1, PlayerPrefs.GetInt("gunlock0"));
		Assert.Equal(100, PlayerPrefs.GetInt("blood"));
		Assert.True(Play.Find("libao").activeSelf);
		Play.Do("click guanyin");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal(0, Play.Get<AudioSource>("music").volume);
		Assert.True(Play.Find("kaiyin").activeSelf);
		Play.Do("click kaiyin");
		Assert.Equal(1, Play.Get<AudioSource>("music").volume);
		Assert.Null(Play.Find("kaiyin"));
		Play.Do("click beginGame");
		Assert.Equal("xuandaoju", PlayerLoop.sceneName);
		Play.Do("click back", "click libao");
		Assert.Equal("gift", PlayerLoop.sceneName);
		// Only one charging object exists after the game returns to the menu and opens the gift
		// scene.
		Assert.Single(GameObject.FindObjectsOfType(typeof(charging)));
	}

	[Fact]
	public void ExitAsksFirstAndTheLinksReachTheServices()
	{
		Play.Start("kaishi");
		Play.Do("click exit");
		Assert.True(Play.Find("ui_exit").activeSelf);
		Assert.Null(Play.Find("ui_anniu"));
		Play.Do("click back");
		Assert.Null(Play.Find("ui_exit"));
		// Play.Do returns what was printed, so the service calls are checked through their console
		// lines.
		string said = Play.Do("click share", "click rate", "click more");
		Assert.Contains("PaymentJoy: share", said);
		Assert.Contains("link to 'gamescore'", said);
		Assert.Contains("PaymentJoy: more games", said);
		Assert.Contains("link to 'moregame'", said);
		Assert.Contains("interstitial 'gameexit'", Play.Do("click exit", "click quit"));
		Assert.True(PlayerLoop.quit);
		Play.Start("kaishi");
		// Pressing Escape on the main menu also sets the quit flag.
		Play.Do("key escape");
		Assert.True(PlayerLoop.quit);
	}

	/// <summary>
	/// Gun 1 with silencer 2 gives 100 damage, 6 clips, a 2 s reload and 30 critical. These values
	/// are read after moving on to level select.
	/// </summary>
	[Fact]
	public void EquipmentMenuOpensTheShopAndCopiesTheEquippedStats()
	{
		Play.Start("kaishi");
		PlayerPrefs.SetInt("gunID", 1);
		PlayerPrefs.SetInt("silencerID", 2);
		PlayerPrefs.SetInt("gold", 70);
		Play.Do("click beginGame");
		Assert.Equal("70", Play.Text("gold"));
		Play.Do("click selectArmor");
		Assert.Equal("armor", PlayerPrefs.GetString("propname"));
		Assert.True(Play.Find("armorTitle").activeSelf);
		Play.Do("click back", "click reCharge");
		Assert.Equal("recharge", PlayerLoop.sceneName);
		Assert.Equal("xuandaoju", PlayerPrefs.GetString("oldScene"));
		Play.Do("click back", "click selectlevel");
		Assert.Equal("xuanlevel", PlayerLoop.sceneName);
		Assert.Equal(100, PlayerPrefs.GetInt("damage"));
		Assert.Equal(6, PlayerPrefs.GetInt("clips"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("reload"));
		Assert.Equal(30, PlayerPrefs.GetInt("critical"));
	}

	/// <summary>
	/// Worked prices: with 2500 gold, gun 2 at 5000 sends the player to recharge. Buying gun 1
	/// leaves 500, so it costs 2000. Armour then leaves 0, so it costs 500, and it sets armor to
	/// 10. Leaving the shop equips gun 1.
	/// </summary>
	[Fact]
	public void ShopBrowsesWithClampsBuysWhenGoldAllowsAndEquipsOnBack()
	{
		Play.Start("kaishi");
		PlayerPrefs.SetInt("gold", 2500);
		Play.Do("click beginGame", "click selectGun", "click zuo");
		Assert.True(Play.Find("gun0").activeSelf);
		Play.Do("click you", "click you", "click you");
		Assert.True(Play.Find("gun2").activeSelf);
		Assert.Equal(1f, Play.Get<UISprite>("damage").fillAmount);
		Assert.Equal("5000", Play.Text("price"));
		Play.Do("click purchase");
		Assert.Equal("recharge", PlayerLoop.sceneName);
		Play.Do("click back");
		Assert.True(Play.Find("gun2").activeSelf);
		Play.Do("click zuo", "click purchase");
		Assert.Equal(500, PlayerPrefs.GetInt("gold"));
		Assert.Equal(1, PlayerPrefs.GetInt("gunlock1"));
		Assert.True(Play.Find("equip").activeSelf);
		Play.Do("click back");
		Assert.Equal(1, PlayerPrefs.GetInt("gunID"));
		Play.Do("click reCharge", "click back", "click selectGun");
		Assert.True(Play.Find("gun1").activeSelf);
		Play.Do("click back", "click selectArmor", "click purchase");
		Assert.Equal(0, PlayerPrefs.GetInt("gold"));
		Assert.Equal(10, PlayerPrefs.GetInt("armor"));
	}

	/// <summary>
	/// Dragging 240 pixels to the left centres level 1 and puts the strip at -300. Three right
	/// clicks from 1 stop at 3. A locked level, or one that is not centred, does not start.
	/// addDifficulty steps 0, 1, 2 (hard) and then back to 0 (easy), so the fourth click saves
	/// leveldifficulty 1.
	/// </summary>
	[Fact]
	public void LevelSelectMovesTheStripCyclesDifficultyAndStartsOnlyUnlockedCentredLevels()
	{
		Play.Start("kaishi");
		PlayerPrefs.SetInt("level1", 1);
		Play.Do("click beginGame", "click selectlevel", "down 640 360", "move 400 360 0.2", "up", "wait 0.4");
		Assert.Equal(1, Play.Get<uixuanlevel>("xuanlevel").levelId);
		Assert.Equal(-300, Play.Find("levels").transform.localPosition.x, 3);
		Assert.Equal(1, Play.Find("level1").transform.localScale.x, 3);
		Assert.False(Play.Find("level1").transform.FindChild("suo").gameObject.activeSelf);
		Play.Do("click ceshiyou", "click ceshiyou", "click ceshiyou");
		Assert.Equal(3, Play.Get<uixuanlevel>("xuanlevel").levelId);
		Play.Do("click levelfour", "click levelone");
		Assert.Equal("xuanlevel", PlayerLoop.sceneName);
		Play.Do("click ceshizuo", "click ceshizuo", "click addDifficulty", "click addDifficulty");
		Assert.True(Play.Find("hard").activeSelf);
		Play.Do("click addDifficulty");
		Assert.True(Play.Find("easy").activeSelf);
		Play.Do("click addDifficulty", "click leveltwo");
		Assert.Equal("gamescene", PlayerLoop.sceneName);
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.Equal(1, PlayerPrefs.GetInt("leveldifficulty"));
	}
}
