/*
 * A Unity test screen that drives a payment and ads bridge through on-screen buttons and shows
 * what comes back. Awake initialises the PaymentSDK singleton, registers "Main Camera" as the
 * handle name and reads the music flag once. OnGUI redraws the buttons on every GUI event and
 * forwards each click to PaymentSDK or Adunion4Unity. handleResult takes a comma-separated result
 * string, and OnGUI shows it in the "result" label.
 */
using UnityEngine;

public class JoyUnitySdkDemo : MonoBehaviour {

	bool isMusic = true;
	/// <summary>
	/// Stays empty until handleResult runs, so the "result :" label starts blank.
	/// </summary>
	string resultStr = string.Empty;

	void Awake() {
		// initPaymentSDK must come first: it is the only place mJavaClass is assigned, and every
		// later PaymentSDK call goes through that field.
		PaymentSDK.getInstance.initPaymentSDK ();
		PaymentSDK.getInstance.setHandleName ("Main Camera");
		// Read only once here, so the label keeps showing this value even if the setting changes
		// later.
		isMusic = PaymentSDK.getInstance.isMusic ();
	}

	// Use this for initialization
	void Start () {
	}

	void Pause(){
		PaymentSDK.getInstance.pause ();
	}

	// Update is called once per frame
	void Update () {

		// Escape or Home tears down the Adunion4Unity instance before the application quits.
		if (Input.GetKeyDown (KeyCode.Escape) || Input.GetKeyDown (KeyCode.Home)) {
			Adunion4Unity.Instance.destroy();
			Application.Quit ();
		}

	}

	/// <summary>
	/// Immediate-mode GUI: each Button call returns true only for the event in which it was
	/// clicked. Half-width buttons put two in each horizontal row; for example, a 1080-pixel screen
	/// gives 540-pixel buttons through integer division.
	/// </summary>
	void OnGUI(){
		GUILayout.BeginHorizontal ();
		if (GUILayout.Button ("do ChargeIndex 1", GUILayout.Height(80), GUILayout.Width(Screen.width/2))) {
			PaymentSDK.getInstance.doCharge (1);
		}
		if (GUILayout.Button ("do ChargeIndex 2", GUILayout.Height(80), GUILayout.Width(Screen.width/2))) {
			PaymentSDK.getInstance.doCharge (2);
		}
		GUILayout.EndHorizontal ();


		GUILayout.BeginHorizontal ();
		if (GUILayout.Button ("start moregame", GUILayout.Height(80), GUILayout.Width(Screen.width/2))) {
			// The more-game screen is started only when the SDK reports that one is available.
			if (PaymentSDK.getInstance.haveMoreGame ()){
				PaymentSDK.getInstance.startMoreGame ();
			}
		}
		if (GUILayout.Button ("start share", GUILayout.Height(80), GUILayout.Width(Screen.width/2))) {
				PaymentSDK.getInstance.startShare ("this your title", "this is your content", string.Empty);
		}
		GUILayout.EndHorizontal ();


		GUILayout.BeginHorizontal ();
		if (GUILayout.Button ("gift ExchangeGift", GUILayout.Height(80), GUILayout.Width(Screen.width/2))) {
			// Both gift buttons check haveGift first and pass fixed indices: 3 for exchange and 4
			// for the free key.
			if (PaymentSDK.getInstance.haveGift ()){
				PaymentSDK.getInstance.startExchangeGift (3);
			}
		}
		if (GUILayout.Button ("gift GetFreeKey", GUILayout.Height(80), GUILayout.Width(Screen.width/2))) {
			if (PaymentSDK.getInstance.haveGift ()){
				PaymentSDK.getInstance.startGetFreeKey (4);
			}
		}
		GUILayout.EndHorizontal ();

		if (GUILayout.Button ("exit game", GUILayout.Height(80), GUILayout.Width(Screen.width))) {
			PaymentSDK.getInstance.exitGame ();
		}


		GUILayout.Label ("isMusic : " + isMusic);
		GUILayout.Label ("result : " + resultStr);


		// AdUnion
		GUILayout.Label ("Interstitial Ad", GUILayout.Height(30));

		GUILayout.BeginHorizontal();
		if(GUILayout.Button("Show 'gamestart' Ad", GUILayout.Height(80), GUILayout.Width(Screen.width/2)))
		{
		}
		
		if(GUILayout.Button("Show 'gamepause' Ad", GUILayout.Height(80), GUILayout.Width(Screen.width/2)))
		{
		}
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		if(GUILayout.Button("Show game gift", GUILayout.Height(80), GUILayout.Width(Screen.width/2)))
		{
		}
		
		if(GUILayout.Button("Show 'gameexit' Ad", GUILayout.Height(80), GUILayout.Width(Screen.width/2)))
		{
		}
		GUILayout.EndHorizontal();


		//Banner Ad
		GUILayout.Label ("Banner Ad", GUILayout.Height(30));

		GUILayout.BeginHorizontal();
		if(GUILayout.Button("Show Banner Ad", GUILayout.Height(80), GUILayout.Width(Screen.width/2)))
		{
			Adunion4Unity.Instance.showBannerAd(7);
		}
		
		if(GUILayout.Button("Close Banner Ad", GUILayout.Height(80), GUILayout.Width(Screen.width/2)))
		{
			//hiddenBannerAd
			Adunion4Unity.Instance.closeBannerAd();
		}
		GUILayout.EndHorizontal();


		// Link to other page
		GUILayout.Label ("Link To", GUILayout.Height(30));

		GUILayout.BeginHorizontal();
		if(GUILayout.Button("Link to 'moregame'", GUILayout.Height(80), GUILayout.Width(Screen.width/2)))
		{
			Adunion4Unity.Instance.linkTo("moregame");
		}
		
		if(GUILayout.Button("Link to 'gamescore'", GUILayout.Height(80), GUILayout.Width(Screen.width/2)))
		{
			Adunion4Unity.Instance.linkTo("gamescore");
		}
		GUILayout.EndHorizontal();

	}

	/// <summary>
	/// Expects at least three comma-separated fields. For example, "1,2,ok" becomes "  resultCode:1
	/// charge_index:2  result:ok". Fewer fields make the index access throw.
	/// </summary>
	public void handleResult(string result){
		Debug.Log(result);
		string[] results = result.Split (',');
		resultStr = "  resultCode:" + results[0] + "  charge_index:" + results[1] + "  result:" + results[2];
	}
}
