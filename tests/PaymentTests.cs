/*
 * Checks the payment screens, whose answers are printed as result code, charge index and result.
 * Answers are unpaid by default after Play.Start and paid when PaymentJoy.paid is set.
 */
using UnityEngine;
using Xunit;

public class PaymentTests
{
	[Fact]
	public void RechargeIsAnsweredUnpaidSoNoGoldIsAddedAndBackReturns()
	{
		Play.Start("kaishi");
		Play.Do("click beginGame", "click selectlevel", "click reCharge");
		// Unpaid answers add no gold, so both the label and the save stay at 0.
		string said = Play.Do("click recharge1", "click recharge4");
		Assert.Contains("answers 2,4,failed", said);
		Assert.Equal("0", Play.Text("gold"));
		Assert.Equal(0, PlayerPrefs.GetInt("gold"));
		Play.Do("click back");
		Assert.Equal("xuanlevel", PlayerLoop.sceneName);
	}

	[Fact]
	public void GiftAsksTheSdkAndLeadsToRechargeAndBack()
	{
		Play.Start("kaishi");
		Play.Do("click libao");
		Assert.Contains("answers 2,5,failed", Play.Do("click redeemCode"));
		Assert.Contains("answers 2,6,failed", Play.Do("click redeemSpree"));
		Assert.Equal(0, PlayerPrefs.GetInt("gunlock2"));
		Play.Do("click recharge", "click back");
		Assert.Equal("gift", PlayerLoop.sceneName);
		Play.Do("click back");
		Assert.Equal("kaishi", PlayerLoop.sceneName);
	}

	[Fact]
	public void PaidAnswersAddEachPacksGoldAndTheSpreeUnlocksGunTwo()
	{
		Play.Start("kaishi");
		PaymentJoy.paid = true;
		// When paid, the spree and the code together add 500 gold and unlock gun 2. The four
		// recharge packs then add 17000, making 17500.
		Play.Do("click libao", "click redeemSpree", "click redeemCode");
		Assert.Equal(500, PlayerPrefs.GetInt("gold"));
		Assert.Equal(1, PlayerPrefs.GetInt("gunlock2"));
		Play.Do("click recharge", "click recharge1", "click recharge2", "click recharge3", "click recharge4");
		Assert.Equal(17500, PlayerPrefs.GetInt("gold"));
		Assert.Equal("17500", Play.Text("gold"));
	}

	[Fact]
	public void DemoScreenReachesTheStandInsAndShowsTheAnswer()
	{
		Play.Start("demo");
		// GUILayout records buttons in brackets, so this finds the button drawn for charge index
		// 1.
		Assert.Contains("[do ChargeIndex 1]", GUILayout.texts);
		Play.Do("gui do ChargeIndex 2", "wait 0.1");
		Assert.Contains("result :   resultCode:2  charge_index:2  result:failed", GUILayout.texts);
		string said = Play.Do("gui start share", "gui Show Banner Ad", "gui Link to 'moregame'", "gui gift GetFreeKey");
		Assert.Contains("PaymentJoy: share 'this your title'", said);
		Assert.Contains("banner at 7", said);
		Assert.Contains("link to 'moregame'", said);
		Assert.Contains("charge_index:4", string.Join("|", GUILayout.texts));
		// The Home key quits from the demo screen.
		Play.Do("key home");
		Assert.True(PlayerLoop.quit);
	}
}
