/*
 * Stand-in for the payment SDK's Java side (com.joymeng.PaymentSdkV2.PaymentJoy), the billing
 * service the game charges through. No payment can be made here: every charge and gift answers
 * unpaid ("2,INDEX,failed") to the handle object's handleResult. Only tests set paid, which makes
 * it answer "1,INDEX,success".
 */
using System.Collections.Generic;
using UnityEngine;

public static class PaymentJoy
{
	public static bool paid;
	static string handleName;
	static readonly Dictionary<int, int> results = new Dictionary<int, int>();

	public static void onCreate(AndroidJavaObject activity) { Debug.Log("PaymentJoy: created"); }
	public static void setHandleName(string name) { handleName = name; }
	public static void doCharge(int chargeIndex) { Answer(chargeIndex); }
	public static int getResult(int chargeIndex) { return results.TryGetValue(chargeIndex, out int r) ? r : -1; }
	public static bool haveMoreGame() { return true; }
	public static bool haveGift() { return true; }
	public static bool isMusicon() { return true; }
	public static void pause(AndroidJavaObject activity) { Debug.Log("PaymentJoy: pause"); }
	public static void startMoreGame(AndroidJavaObject activity) { Debug.Log("PaymentJoy: more games"); }
	public static void startShare(AndroidJavaObject activity, string title, string content, string imgPath, object callback)
	{
		Debug.Log("PaymentJoy: share '" + title + "': " + content);
	}
	public static void startExchangeGift(AndroidJavaObject activity, int chargeIndex) { Answer(chargeIndex); }
	public static void startGetFreeKey(AndroidJavaObject activity, int chargeIndex) { Answer(chargeIndex); }
	public static void exitGame(AndroidJavaObject activity) { Application.Quit(); }

	static void Answer(int chargeIndex)
	{
		results[chargeIndex] = paid ? 1 : 2;
		string answer = paid ? "1," + chargeIndex + ",success" : "2," + chargeIndex + ",failed";
		Debug.Log("PaymentJoy: charge " + chargeIndex + " answers " + answer);
		GameObject handle = GameObject.Find(handleName);
		if (handle != null) handle.SendMessage("handleResult", answer);
	}
}
