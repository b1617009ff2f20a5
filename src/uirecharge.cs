/*
 * Recharge screen that shows the stored gold every frame, applies the sound setting in Start, and
 * passes one of four fixed charge ids to PaymentSDK.doCharge. back loads whatever scene name the
 * previous screen stored under "oldScene".
 */
using UnityEngine;
public class uirecharge : MonoBehaviour {
	public UILabel  goldObj;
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
		string temp = PlayerPrefs.GetString ("oldScene");		
		Application.LoadLevel (temp);
		// Only a return to xuandaoju1 marks the recharge screen as the previous scene.
		if (temp == "xuandaoju1") {
			PlayerPrefs.SetString ("oldScene", "uirecharge");
		}
	}

	public void recharge1(){
		PaymentSDK.getInstance.doCharge(1);
	}
	public void recharge2(){
		PaymentSDK.getInstance.doCharge(2);
	}
	public void recharge3(){
		PaymentSDK.getInstance.doCharge(3);
	}
	public void recharge4(){
		PaymentSDK.getInstance.doCharge(4);
	}
	public void guankai(){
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
