/*
 * Gift screen that shows the stored "gold" preference every frame and applies the sound setting
 * once in Start. Its buttons return to "kaishi", open "recharge" after recording "gift" as the
 * scene to come back to, or start PaymentSDK key and gift exchanges only when haveGift is true.
 */
using UnityEngine;

public class uigift : MonoBehaviour {
	public UILabel goldObj;
	public AudioSource[] AudioSourceObj;
	public UIPlaySound[] shengyin;
	void Start(){
		guankai ();
	}
	void Update () {
		showGold ();
	}
	public void showGold(){
		goldObj.text = PlayerPrefs.GetInt ("gold") + "";
	}
	public void back(){			
		Application.LoadLevel ("kaishi");
	}
	public void recharge(){
		Application.LoadLevel ("recharge");
		PlayerPrefs.SetString ("oldScene", "gift");
	}
	public void redeemCode(){
		if (PaymentSDK.getInstance.haveGift())
		{
			PaymentSDK.getInstance.startGetFreeKey(5);
		}
	}
	public void redeemSpree(){
		if (PaymentSDK.getInstance.haveGift())
		{
			PaymentSDK.getInstance.startExchangeGift(6);
		}
	}
	public void guankai(){
		// Sound 0 means on, with buttons at 0.7 and music at 1. Sound 1 mutes both, and any other
		// value changes nothing.
		if (PlayerPrefs.GetInt ("sound") == 0) {
			for(int i=0;i<shengyin.Length;i++){
				shengyin [i].volume = 0.7f;
			}
			AudioSourceObj [0].volume = 1;
		} else if (PlayerPrefs.GetInt ("sound") == 1) {
			for(int i=0;i<shengyin.Length;i++){
				shengyin [i].volume = 0;
			}
			AudioSourceObj [0].volume = 0;
		}
	}
}
