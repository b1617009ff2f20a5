/*
 * Equipment menu that shows the stored gold, applies the sound setting, and stores which prop
 * category was picked before loading xuandaoju1. Before level select, zairu copies weapon stats
 * into preferences, indexed by the stored gunID and silencerID.
 */
using UnityEngine;

public class uixuandaoju : MonoBehaviour {
	public AudioSource[] AudioSourceObj;
	public UIPlaySound[] shengyin;
	public UILabel goldObj;
	/// <summary>
	/// Parallel stat tables indexed by gun id 0 to 2; critical is indexed by silencer id instead.
	/// These are public fields, so values set in the inspector replace the defaults.
	/// </summary>
	public int[] damage = { 50, 100, 200 };
	public float[] firingrate = { 1f, 1f, 1f };
	public int[] clips = { 4,6,8 };
	public float[] reload = { 1f, 2f, 1.5f };
	public int[] critical = { 8, 15, 30 };
	void Start(){
		guankai ();
	}
	void Update () {
		showGold ();
	}
	public void back(){	
		Application.LoadLevel ("kaishi");
	}
	public void reCharge(){
		Application.LoadLevel ("recharge");
		PlayerPrefs.SetString ("oldScene", "xuandaoju");
	}
	public void selectGun(){
		PlayerPrefs.SetString ("propname", "gun");
		Application.LoadLevel ("xuandaoju1");
	}
	public void selectArmor(){
		PlayerPrefs.SetString ("propname", "armor");
		Application.LoadLevel ("xuandaoju1");
	}
	public void selectSilencer(){
		PlayerPrefs.SetString ("propname", "silencer");
		Application.LoadLevel ("xuandaoju1");
	}
	public void selectlevel(){
		zairu ();
		Application.LoadLevel ("xuanlevel");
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
	public void zairu(){
		// With the default tables, gunID 1 writes damage 100, firingrate 1, clips 6 and reload 2,
		// and silencerID 2 writes critical 30. An id outside the table length throws before the
		// level-select scene loads.
		PlayerPrefs.SetInt ("damage", damage [PlayerPrefs.GetInt ("gunID")]);
		PlayerPrefs.SetFloat ("firingrate", firingrate [PlayerPrefs.GetInt ("gunID")]);
		PlayerPrefs.SetInt ("clips", clips [PlayerPrefs.GetInt ("gunID")]);
		PlayerPrefs.SetFloat ("reload", reload [PlayerPrefs.GetInt ("gunID")]);
		PlayerPrefs.SetInt ("critical", critical [PlayerPrefs.GetInt ("silencerID")]);
	}
	public void showGold(){
		goldObj.text = PlayerPrefs.GetInt ("gold") + "";
	}
}
