/*
 * Start menu. Awake spawns the charging object once and shows the gift button only when PaymentSDK
 * reports a gift, and Start resets Time.timeScale to 1 and applies the stored sound setting.
 * Buttons load other scenes, switch between the main buttons and an exit prompt, or hand sharing,
 * rating, more games and quitting to PaymentSDK and Adunion4Unity. Escape tears down the ad SDK
 * and exits.
 */
using UnityEngine;

public class uikaishi : MonoBehaviour {
	public GameObject giftTR;
	public GameObject charging;
	public GameObject[] shengyin;
	public AudioSource[] shengyinObj;
	public UIPlaySound[] shengyinObj1;
	public GameObject ui_anniuObj;
	public GameObject ui_exitObj;
	void Awake(){
		// Instantiate names the copy "charging(Clone)", so this lookup skips spawning another one
		// when the menu is loaded again while one still exists.
		if (GameObject.Find ("charging(Clone)") == null) {
			Instantiate (this.charging);
		}
		if (PaymentSDK.getInstance.haveGift())
		{
			giftTR.SetActive(true);
		}
		else
		{
			giftTR.SetActive(false);
		}
	}
	void Start () {
		Time.timeScale = 1;
		kaiguan ();
	}
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Adunion4Unity.Instance.destroy();
			PaymentSDK.getInstance.exitGame();
		}
	}
	public void beginGame(){
		Application.LoadLevel ("xuandaoju");
	}
	public void exit(){
		ui_anniuObj.SetActive (false);
		ui_exitObj.SetActive (true);
	}
	public void back(){
		ui_anniuObj.SetActive (true);
		ui_exitObj.SetActive (false);
	}
	public void quit(){
		Adunion4Unity.Instance.showInterstitialAd("gameexit");
		PaymentSDK.getInstance.exitGame();
	}
	public void share(){		
		Debug.Log("share");
		PaymentSDK.getInstance.startShare("share by","this is your content",string.Empty);
	}
	public void libao(){
		Application.LoadLevel ("gift");
	}
	public void rate(){			
		Adunion4Unity.Instance.linkTo("gamescore");
	}
	public void more(){
		if (PaymentSDK.getInstance.haveMoreGame())
		{
			PaymentSDK.getInstance.startMoreGame();
		}
		Adunion4Unity.Instance.linkTo("moregame");
	}
	/// <summary>
	/// shengyin[0] and shengyin[1] are always set opposite, so exactly one of the pair is active
	/// after a recognized setting. kaiyin and guanyin store the preference first and then reapply
	/// it through here.
	/// </summary>
	public void kaiguan(){
		if (PlayerPrefs.GetInt ("sound") == 0) {

			for (int i = 0; i < shengyinObj1.Length; i++) {
				shengyinObj1 [i].volume = 0.7f;
			}
			shengyinObj [0].volume = 1;
			shengyinObj [1].volume = 1;
			shengyin[0].SetActive(false);
			shengyin[1].SetActive(true);
		} else if (PlayerPrefs.GetInt ("sound") == 1) {
			for(int i=0;i<shengyinObj1.Length;i++){
				shengyinObj1 [i].volume = 0;
			}
			shengyinObj [0].volume = 0;
			shengyinObj [1].volume = 0;
			shengyin[0].SetActive(true);
			shengyin[1].SetActive(false);
		}
	}
	public void kaiyin(){
		PlayerPrefs.SetInt ("sound", 0);
		kaiguan ();
	}
	public void guanyin(){
		PlayerPrefs.SetInt ("sound", 1);
		kaiguan ();
	}
}
