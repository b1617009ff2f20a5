/*
 * Drives the in-game HUD and the pause, win and lose panels by reading live values from
 * gameManager.gamemanager and playerManager.playermanager and writing them into UI sprites and
 * labels. Every frame, Update refreshes the time bar, the blood and armor bars and numbers and the
 * bullet bar, and clears headshot popups outside sniper mode. The other public methods are entry
 * points for buttons and game scripts: pausing and resuming, scene exits that restore
 * Time.timeScale, result panels with an interstitial ad, and goal hints picked by the "level" and
 * "leveldifficulty" preferences. The blood and armor bars need initialshowbloodarmor to record
 * starting values first.
 */
using UnityEngine;
using System.Collections.Generic;

public class uigameManager : MonoBehaviour {
	/// <summary>
	/// Static handle to the instance. It is assigned in Start, so other scripts can reach this
	/// manager only after that Start has run, and a second instance would overwrite it.
	/// </summary>
	public static uigameManager uigamemanager;
	public  GameObject zhujiemianObj;
	public GameObject pauseObj;
	public GameObject winnerObj;
	public GameObject loserObj;
	public GameObject jujiObj;
	public UISprite uitimeObj;
	public UILabel ui_timeObj;
	public int pauseId=0; 
	public string oldSelect = string.Empty;
	void Start(){
		uigamemanager=this;
	}

	/// <summary>
	/// Runs the five refreshers every frame, so the bars, labels and headshot cleanup follow game
	/// state without any event wiring. Each of them dereferences the manager singletons, so those
	/// must exist while this object is active.
	/// </summary>
	void Update () {
		showTime ();
		showbloodandarmor ();
		showbullet ();
		deleteHeadshot ();
		showbloodarmor ();	
	}
	/// <summary>
	/// Records the first touch point into the camera manager only while its jiaoJu is jiaoju0, then
	/// moves it to jiaoju1. Later calls leave that start point alone until something sets jiaoju0
	/// again. It reads touch 0, so a touch must be active when this is called.
	/// </summary>
	public void uimove(){
		if (cameraManager.cameramanager.jiaoJu == jiaoju.jiaoju0) {
			cameraManager.cameramanager.androidBeganDownV = Input.GetTouch (0).position;
			cameraManager.cameramanager.jiaoJu = jiaoju.jiaoju1;
		} 
	}
	void OnGUI(){
	
	}
	public void showTime( ){		
		// The bar shows the fraction of level time left, 1 minus elapsed over maximum, clamped to
		// 0 once that is not positive. For example, elapsed 0 gives a full bar, while elapsed
		// equal to levelTimeMax gives 1 - 1 = 0 and takes the else branch.
		if (1-gameManager.gamemanager.timeAlgorithmNamber / gameManager.gamemanager.levelTimeMax >0) {
			uitimeObj.fillAmount = 1-gameManager.gamemanager.timeAlgorithmNamber / gameManager.gamemanager.levelTimeMax;
		} else {
			uitimeObj.fillAmount = 0;
		}
		// The label shows levelFall as text, not the remaining time.
		ui_timeObj.text = gameManager.gamemanager.levelFall+"";
		
	}
	public UISprite uibloodObj;
	public UISprite uiarmorObj;
	/// <summary>
	/// Starting blood and armor, captured by initialshowbloodarmor and used as the denominators of
	/// the bar fractions.
	/// </summary>
	private int cblood;
	private int carmor;
	public UISprite uibulletObj;
	public GameObject uibulletcooling;
	/// <summary>
	/// Bar fill for each zidanCurve value. The index must lie in 0..8 for the nine entries; index
	/// 4, for example, fills the bullet bar to 0.518.
	/// </summary>
	private float[] bulletnumber={0,0.114f,0.232f,0.368f,0.518f,0.644f,0.77f,0.903f,1.0f};
	public GameObject HeadshotObj;

	/// <summary>
	/// Swaps the main HUD for the pause panel and refreshes the goal and progress labels shown on
	/// it; it does not change Time.timeScale itself.
	/// </summary>
	public void pausegame(){	
		zhujiemianObj.SetActive (false);
		pauseObj.SetActive (true);
		showgametypehint ();
	}
	public void returnxuandaoju(){
		// Time.timeScale is global and survives a scene load, so it is reset to 1 before leaving
		// in case play was slowed or stopped.
		Time.timeScale = 1;
		Application.LoadLevel("xuandaoju");
	}
	public void returnzhujianmian(){
		Time.timeScale = 1;
		Application.LoadLevel("kaishi");
	}
	public void returnlevel(){
		Time.timeScale = 1;
		Application.LoadLevel ("xuanlevel");
	}
	/// <summary>
	/// Reverses pausegame: time runs at normal speed, pauseId is cleared, the HUD comes back, and
	/// play resumes in the sniperModeClose state.
	/// </summary>
	public void continuegame(){	
		Time.timeScale = 1;
		pauseId = 0;		
		zhujiemianObj.SetActive (true);
		pauseObj.SetActive (false);
		gameManager.gamemanager.gamestate = gameState.sniperModeClose;
	}
	public void more(){

	}
	public void rate(){

	}
	/// <summary>
	/// Hides the check-mode map and HUD, shows the win panel and fills its gold and headshot
	/// counts, then requests the "gamegift" interstitial ad.
	/// </summary>
	public void winner(){
		cameraManager.cameramanager.checkModeMap.SetActive (false);
		zhujiemianObj.SetActive (false);
		winnerObj.SetActive (true);
		showgoidheadshot ();	

		Adunion4Unity.Instance.showInterstitialAd("gamegift");

	}
	/// <summary>
	/// Same steps as winner but with the lose panel, and without the gold and headshot labels.
	/// </summary>
	public void loser(){
		cameraManager.cameramanager.checkModeMap.SetActive (false);
		zhujiemianObj.SetActive (false);
		loserObj.SetActive (true);

		Adunion4Unity.Instance.showInterstitialAd("gamegift");
	}
	/// <summary>
	/// Must be called with the player's starting values before the bars mean anything, because
	/// showbloodandarmor divides the current values by these.
	/// </summary>
	public void initialshowbloodarmor(){
		cblood = playerManager.playermanager.blood;
		carmor = playerManager.playermanager.armor;
	}
	public void showbloodandarmor(){
		// Fractions of the starting values: blood 60 against a starting 100 fills 0.6. The * 1.0f
		// makes this float division, so 60 / 100 does not truncate to 0.
		uibloodObj.fillAmount = playerManager.playermanager.blood * 1.0f / cblood;
		uiarmorObj.fillAmount = playerManager.playermanager.armor * 1.0f / carmor;
	}
	public void showbullet(){		
		 uibulletObj.fillAmount = bulletnumber [playerManager.playermanager.zidanCurve];		
	}
	/// <summary>
	/// Holds the current headshot popup; showHeadshot keeps at most one entry in it.
	/// </summary>
	public List<GameObject> deleteHeadshotObj=new List<GameObject>();
	/// <summary>
	/// Spawns a new popup, then destroys the previous one and clears the list, so only the newest
	/// remains. The popup is parented under jujiObj and given local scale 0.1 and a local y offset
	/// of 110, which replace the world position used at Instantiate.
	/// </summary>
	public void showHeadshot(){
		GameObject temp = (GameObject)Instantiate (HeadshotObj.gameObject, jujiObj.transform.position, Quaternion.identity);
		if (deleteHeadshotObj.Count > 0) {
			Object.Destroy (deleteHeadshotObj [0]);
			deleteHeadshotObj.Clear();
		}
		deleteHeadshotObj.Add (temp);
		temp.transform.parent = jujiObj.transform;
		temp.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
		temp.transform.localPosition = new Vector3 (0, 110f, 0);
	}
	/// <summary>
	/// Runs every frame from Update and destroys every listed popup whenever the game state is
	/// anything but sniperModeOpen. The list itself is emptied only by the next showHeadshot.
	/// </summary>
	public void deleteHeadshot(){		
		if (gameManager.gamemanager.gamestate != gameState.sniperModeOpen) {
			for (int i = 0; i < deleteHeadshotObj.Count; i++) {
				Object.Destroy (deleteHeadshotObj [i]);
			}
		}
	}
	public UILabel showblood;
	public UILabel showarmor;
	public UILabel showgold;
	public UILabel showheadshotnumber;
	public void showbloodarmor(){
		showblood.text = playerManager.playermanager.blood + "";
		showarmor.text = playerManager.playermanager.armor + "";
	}
	public void showgoidheadshot(){
		showgold.text=playerManager.playermanager.gold+"";
		showheadshotnumber.text=playerManager.playermanager.headshotNumber+"";
	}
	public UILabel typeObj;
	/// <summary>
	/// Picks a goal sentence by the stored "level" (0 to 3) and "leveldifficulty" (0 to 2). Any
	/// other combination leaves typeObj's text as it was.
	/// </summary>
	public void typehint(){
		if (PlayerPrefs.GetInt ("level") == 0) {
			if (PlayerPrefs.GetInt ("leveldifficulty") == 0) {
				typeObj.text = "Goal: Kill 9 zombies within a specified time and to ensure that the number of deaths is less than 4 hostages";
			} else if (PlayerPrefs.GetInt ("leveldifficulty") == 1) {
				typeObj.text = "Goal: Kill 12 zombies within a specified time and to ensure that the number of deaths is less than 3 hostages";
			} else if (PlayerPrefs.GetInt ("leveldifficulty") == 2) {
				typeObj.text = "Goal: Kill 15 zombies within a specified time and to ensure that the number of deaths is less than 2 hostages";
			}
		} else if (PlayerPrefs.GetInt ("level") == 1) {
			if (PlayerPrefs.GetInt ("leveldifficulty") == 0) {
				typeObj.text = "Goal: Kill 11 zombies within a specified time and to ensure that the number of deaths is less than 4 hostages";
			} else if (PlayerPrefs.GetInt ("leveldifficulty") == 1) {
				typeObj.text = "Goal: Kill 15 zombies within a specified time and to ensure that the number of deaths is less than 3 hostages";
			} else if (PlayerPrefs.GetInt ("leveldifficulty") == 2) {
				typeObj.text = "Goal: Kill 20 zombies within a specified time and to ensure that the number of deaths is less than 2 hostages";
			}
		} else if (PlayerPrefs.GetInt ("level") == 2) {
			if (PlayerPrefs.GetInt ("leveldifficulty") == 0) {
				typeObj.text = "Goal: Kill 12 zombies within a specified time and to ensure that the number of deaths is less than 3 hostages";
			} else if (PlayerPrefs.GetInt ("leveldifficulty") == 1) {
				typeObj.text = "Goal: Kill 15 zombies within a specified time and to ensure that the number of deaths is less than 3 hostages";
			} else if (PlayerPrefs.GetInt ("leveldifficulty") == 2) {
				typeObj.text = "Goal: Kill 18 zombies within a specified time and to ensure that the number of deaths is less than 2 hostages";
			}
		} else if (PlayerPrefs.GetInt ("level") == 3) {
			if (PlayerPrefs.GetInt ("leveldifficulty") == 0) {
				typeObj.text = "Goal: Kill 11 zombies within a specified time and to ensure that the number of deaths is less than 3 hostages";
			} else if (PlayerPrefs.GetInt ("leveldifficulty") == 1) {
				typeObj.text = "Goal: Kill 14 zombies within a specified time and to ensure that the number of deaths is less than 2 hostages";
			} else if (PlayerPrefs.GetInt ("leveldifficulty") == 2) {
				typeObj.text = "Goal: Kill 18 zombies within a specified time and to ensure that the number of deaths is less than 2 hostages";
			}
		}
	}
	public UILabel typehintziti;
	public UILabel currentenemyNumber;
	public UILabel enemyNumber;
	public UILabel enemyBossNumber;
	public UILabel enemymaxBossNumber;
	public UILabel currenthostageNumber;
	public UILabel enemyHostageNumber;
	public UILabel timeRemaining;
	public UILabel[] u_gametishi;
	/// <summary>
	/// Fills the pause panel with a goal sentence chosen by the "level" and "leveldifficulty"
	/// preferences, then with the target and current counts of enemies and hostages from
	/// gameManager. Every branch makes the same repetition call and the same four label writes, so
	/// only the sentence differs. An unmatched level or difficulty leaves every one of these labels
	/// unchanged.
	/// </summary>
	public void showgametypehint(){		
		if (PlayerPrefs.GetInt ("level") == 0) {
			if (PlayerPrefs.GetInt ("leveldifficulty") == 0) {
				typehintziti.text="eliminate nine zombies while at least four hostage alive .";		
				repetition(true,false,false,true);
				enemyNumber.text=gameManager.gamemanager.levelNumber+"";
				currentenemyNumber.text=gameManager.gamemanager.currentlevelNumber+"";
				enemyHostageNumber.text=gameManager.gamemanager.hostageNumber+"";
				currenthostageNumber.text=gameManager.gamemanager.currenthostageNumber+"";
			} else if (PlayerPrefs.GetInt ("leveldifficulty") == 1) {
				typehintziti.text="eliminate twelve zombies while at least three hostage alive .";	
				repetition(true,false,false,true);
				enemyNumber.text=gameManager.gamemanager.levelNumber+"";
				currentenemyNumber.text=gameManager.gamemanager.currentlevelNumber+"";
				enemyHostageNumber.text=gameManager.gamemanager.hostageNumber+"";
				currenthostageNumber.text=gameManager.gamemanager.currenthostageNumber+"";
			} else if (PlayerPrefs.GetInt ("leveldifficulty") == 2) {
				typehintziti.text="eliminate fifth zombies while at least two hostage alive .";
				repetition(true,false,false,true);
				enemyNumber.text=gameManager.gamemanager.levelNumber+"";
				currentenemyNumber.text=gameManager.gamemanager.currentlevelNumber+"";
				enemyHostageNumber.text=gameManager.gamemanager.hostageNumber+"";
				currenthostageNumber.text=gameManager.gamemanager.currenthostageNumber+"";
			} 
		} else if (PlayerPrefs.GetInt ("level") == 1) {
			if (PlayerPrefs.GetInt ("leveldifficulty") == 0) {
				typehintziti.text="eliminate eleven zombies while at least four hostage alive .";
				repetition(true,false,false,true);
				enemyNumber.text=gameManager.gamemanager.levelNumber+"";
				currentenemyNumber.text=gameManager.gamemanager.currentlevelNumber+"";
				enemyHostageNumber.text=gameManager.gamemanager.hostageNumber+"";
				currenthostageNumber.text=gameManager.gamemanager.currenthostageNumber+"";
			} else if (PlayerPrefs.GetInt ("leveldifficulty") == 1) {
				typehintziti.text="eliminate fifth zombies while at least three hostage alive .";	
				repetition(true,false,false,true);
				enemyNumber.text=gameManager.gamemanager.levelNumber+"";
				currentenemyNumber.text=gameManager.gamemanager.currentlevelNumber+"";
				enemyHostageNumber.text=gameManager.gamemanager.hostageNumber+"";
				currenthostageNumber.text=gameManager.gamemanager.currenthostageNumber+"";
			} else if (PlayerPrefs.GetInt ("leveldifficulty") == 2) {
				typehintziti.text="eliminate twenty zombies while at least two hostage alive .";
				repetition(true,false,false,true);
				enemyNumber.text=gameManager.gamemanager.levelNumber+"";
				currentenemyNumber.text=gameManager.gamemanager.currentlevelNumber+"";
				enemyHostageNumber.text=gameManager.gamemanager.hostageNumber+"";
				currenthostageNumber.text=gameManager.gamemanager.currenthostageNumber+"";
			} 
		} else if (PlayerPrefs.GetInt ("level") == 2) {
			if (PlayerPrefs.GetInt ("leveldifficulty") == 0) {
				typehintziti.text="eliminate twelve zombies while at least three hostage alive .";
				repetition(true,false,false,true);
				enemyNumber.text=gameManager.gamemanager.levelNumber+"";
				currentenemyNumber.text=gameManager.gamemanager.currentlevelNumber+"";
				enemyHostageNumber.text=gameManager.gamemanager.hostageNumber+"";
				currenthostageNumber.text=gameManager.gamemanager.currenthostageNumber+"";
			} else if (PlayerPrefs.GetInt ("leveldifficulty") == 1) {
				typehintziti.text="eliminate fifth zombies while at least three hostage alive .";
				repetition(true,false,false,true);
				enemyNumber.text=gameManager.gamemanager.levelNumber+"";
				currentenemyNumber.text=gameManager.gamemanager.currentlevelNumber+"";
				enemyHostageNumber.text=gameManager.gamemanager.hostageNumber+"";
				currenthostageNumber.text=gameManager.gamemanager.currenthostageNumber+"";
			} else if (PlayerPrefs.GetInt ("leveldifficulty") == 2) {
				typehintziti.text="eliminate eighteen zombies while at least two hostage alive .";
				repetition(true,false,false,true);
				enemyNumber.text=gameManager.gamemanager.levelNumber+"";
				currentenemyNumber.text=gameManager.gamemanager.currentlevelNumber+"";
				enemyHostageNumber.text=gameManager.gamemanager.hostageNumber+"";
				currenthostageNumber.text=gameManager.gamemanager.currenthostageNumber+"";
			} 
		} else if (PlayerPrefs.GetInt ("level") == 3) {
			if (PlayerPrefs.GetInt ("leveldifficulty") == 0) {
				typehintziti.text="eliminate eleven zombies while at least three hostage alive .";
				repetition(true,false,false,true);
				enemyNumber.text=gameManager.gamemanager.levelNumber+"";
				currentenemyNumber.text=gameManager.gamemanager.currentlevelNumber+"";
				enemyHostageNumber.text=gameManager.gamemanager.hostageNumber+"";
				currenthostageNumber.text=gameManager.gamemanager.currenthostageNumber+"";
			} else if (PlayerPrefs.GetInt ("leveldifficulty") == 1) {
				typehintziti.text="eliminate fourteen zombies while at least two hostage alive .";	
				repetition(true,false,false,true);
				enemyNumber.text=gameManager.gamemanager.levelNumber+"";
				currentenemyNumber.text=gameManager.gamemanager.currentlevelNumber+"";
				enemyHostageNumber.text=gameManager.gamemanager.hostageNumber+"";
				currenthostageNumber.text=gameManager.gamemanager.currenthostageNumber+"";
			} else if (PlayerPrefs.GetInt ("leveldifficulty") == 2) {
				typehintziti.text="eliminate eighteen zombies while at least all hostage alive .";
				repetition(true,false,false,true);
				enemyNumber.text=gameManager.gamemanager.levelNumber+"";
				currentenemyNumber.text=gameManager.gamemanager.currentlevelNumber+"";
				enemyHostageNumber.text=gameManager.gamemanager.hostageNumber+"";
				currenthostageNumber.text=gameManager.gamemanager.currenthostageNumber+"";
			} 
		}
	}
		
	/// <summary>
	/// Shows or hides the first four entries of u_gametishi in order, so the array needs at least
	/// four elements. The calls in showgametypehint always pass true, false, false, true.
	/// </summary>
	public void repetition(bool one,bool two,bool three,bool four){
		u_gametishi[0].gameObject.SetActive (one);
		u_gametishi [1].gameObject.SetActive (two);
		u_gametishi [2].gameObject.SetActive (three);
		u_gametishi [3].gameObject.SetActive (four);
	}
}
