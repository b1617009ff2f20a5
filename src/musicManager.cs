/*
 * Sets volumes and plays fixed AudioSource slots by index. PlayerPrefs "sound" 0 means on and 1
 * means muted. shengyin needs at least eight entries, since the highest index used is 7.
 */
using UnityEngine;

public class musicManager : MonoBehaviour {
	public static musicManager musicmanager;
	public GameObject[] shengyin;
	public UIPlaySound[] uips;
	public AudioClip[] AudioClipObj;
	// Use this for initialization
	void Start () {
		musicmanager = this;
		shengyinkaiguan ();
		qiangsheng ();
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame: slot 2 is muted on game over or level switch, and set back to full
		// volume only while sound is on.
		if (gameManager.gamemanager.gamestate == gameState.gameOver || gameManager.gamemanager.gamestate == gameState.gameSwitchNextLevel) {
			shengyin[2].GetComponent<AudioSource>().volume = 0;
		}else if (PlayerPrefs.GetInt ("sound") == 0) {
			shengyin[2].GetComponent<AudioSource>().volume = 1;
		}
	}

	public void qiangsheng(){
		shengyin [0].GetComponent<AudioSource> ().audio.clip = AudioClipObj [0];
	}

	/// <summary>
	/// With sound on, UI sounds play at 0.7, slot 4 at 0.3 and the others at 1. Any value other
	/// than 0 or 1 leaves the volumes unchanged.
	/// </summary>
	public void shengyinkaiguan(){
		if (PlayerPrefs.GetInt ("sound") == 0) {
			for (int i=0; i<uips.Length; i++) {
				uips[i].volume = 0.7f;
			}
			for (int i=0; i<shengyin.Length; i++) {
				if(i ==4){
					shengyin [i].GetComponent<AudioSource> ().volume = 0.3f;
				}else{
					shengyin [i].GetComponent<AudioSource> ().volume = 1;
				}
			}
		} else if (PlayerPrefs.GetInt ("sound") == 1) {
			for (int i=0; i<uips.Length; i++) {
				uips[i].volume = 0f;
			}
			for (int i=0; i<shengyin.Length; i++) {
				shengyin [i].GetComponent<AudioSource> ().volume = 0;
			}
		}
	}

	public void aisheji(){
		shengyin [4].GetComponent<AudioSource> ().audio.Play ();
	}

	public void kaijing(){
		shengyin [5].GetComponent<AudioSource> ().audio.Play ();
	}

	public void anniuzanting(){
		shengyin [6].GetComponent<AudioSource> ().audio.Play ();
	}

	public void daziji(){
		shengyin [7].GetComponent<AudioSource> ().audio.Play ();
	}

	public void dazijiguan(){
		// Stops the same slot 7 that daziji starts.
		shengyin [7].GetComponent<AudioSource> ().audio.Stop ();
	}
}
