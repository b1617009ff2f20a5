/*
 * Runs the level-select screen: swipes or buttons move levelId along a strip of level cards, a
 * button cycles the difficulty through 0–2, and a level starts only if its level<n> preference is
 * 1. Start reads levelId from the levelid preference, and levelId sets both the strip offset
 * (movePropObj) and which card is enlarged (tuFD). Update polls touches, refreshes the difficulty
 * panel and redraws the coin count every frame.
 */
using UnityEngine;

public class uixuanlevel : MonoBehaviour {
	public GameObject movePropHurdleObj;

	//关卡
	public GameObject[] scaleProp;
	public int levelId;

	//触摸最新位置
	private Vector2 oldLocalm;
	private bool touching;

	//游戏难度
	public int i_difficulty;
	public GameObject[] difficultyObj;
	//音乐
	public AudioSource[] AudioSourceObj;
	public UIPlaySound[] shengyin;

	//锁
	public UISprite[] suolevelObj;

	//显示金币
	public UILabel goldObj;
	// Use this for initialization
	void Start () {
		levelId=PlayerPrefs.GetInt("levelid");
		guankai();
		//设置难度
		difficultylevel();


		//设置关卡位置
		movePropObj();
		//设置关卡放大
		tuFD();
		//锁
		suolevel();
	}
	
	// Update is called once per frame
	void Update () {
		//触屏
		movetu();
		//设置难度
		difficultylevel();
		//显示金币
		showGold();
	}
	void OnGUI(){
	}
	//位置移动
	public void movePropObj(){
		// Cards sit 300 units apart, so levelId 2 tweens the strip to x = -600 over 0.3 s.
		Vector3 moveV=new Vector3(-300*levelId,0,0);
		TweenPosition.Begin(movePropHurdleObj,0.3f,moveV);
	}
	/// <summary>
	/// Touch-down records the start x. Once the finger moves more than 100 pixels right, levelId
	/// drops by one (left raises it by one), difficulty resets to 0 and tracking stops, so one
	/// swipe moves at most one card. At either end the index is clamped and only the scale tween
	/// runs.
	/// </summary>
	public void movetu(){
		if(Input.touchCount>=1){
			if(Input.GetTouch(0).phase==TouchPhase.Began){
				oldLocalm.x=Input.GetTouch(0).position.x;
				oldLocalm.y=Input.GetTouch(0).position.y;
				touching=true;
			}
			else if(Input.GetTouch(0).phase==TouchPhase.Ended || Input.GetTouch(0).phase==TouchPhase.Canceled){
				touching=false;
			}
		
		}
		if(touching){
			if(Input.GetTouch(0).position.x-oldLocalm.x>100){
				oldLocalm.x=Input.GetTouch(0).position.x;
				levelId--;
				if(levelId<0){
					levelId=0;
					tuFD();

				}else{
					movePropObj();
					tuFD();
				}
				i_difficulty=0;
				AudioSourceObj[1].Play();
				touching=false;
			}
			else if(oldLocalm.x-Input.GetTouch(0).position.x>100){
				oldLocalm.x=Input.GetTouch(0).position.x;
				levelId++;
				if(levelId>scaleProp.Length-1){
					levelId=scaleProp.Length-1;
					tuFD();
				}else{
					movePropObj();
					tuFD();
				}
				i_difficulty=0;
				AudioSourceObj[1].Play();
				touching=false;
			}
		}
	}
	//放大
	public void tuFD(){
		for(int i=0;i<scaleProp.Length;i++){
			if(i==levelId){
				Vector3 scale=new Vector3(1,1,1);
				TweenScale.Begin(scaleProp[i],0.3f,scale);
			}else{
				Vector3 scale=new Vector3(0.5f,0.5f,0.5f);
				TweenScale.Begin(scaleProp[i],0.3f,scale);
			}
		}
	}
	/// <summary>
	/// Button versions of the swipe steps, with the same clamping and difficulty reset but no
	/// sound.
	/// </summary>
	public void ceshizuo(){
		levelId--;
			if(levelId<0){
				levelId=0;
				tuFD();
				
			}else{
				movePropObj();
				tuFD();
			}
		i_difficulty=0;
	}
	public void ceshiyou(){
		levelId++;
			if(levelId>scaleProp.Length-1){
				levelId=scaleProp.Length-1;
				tuFD();
			}else{
				movePropObj();
				tuFD();
			}
		i_difficulty=0;
	}
	/// <summary>
	/// Starts only if this is the centred card and it is unlocked. Levels 0 and 1 load gamescene
	/// and levels 2 and 3 load gamescene1. Each start saves the difficulty and levelid and clears
	/// armorlock, so the shop shows armor as unbought again.
	/// </summary>
	public void levelone(){
		if(levelId==0&&PlayerPrefs.GetInt("level0")==1){
			PlayerPrefs.SetInt("level",0);
			PlayerPrefs.SetInt("leveldifficulty",i_difficulty);
			PlayerPrefs.SetInt("levelid",0);
			PlayerPrefs.SetInt("armorlock",0);
			Application.LoadLevel("gamescene");
		}
	}
	public void leveltwo(){
		if(levelId==1&&PlayerPrefs.GetInt("level1")==1){
			PlayerPrefs.SetInt("level",1);
			PlayerPrefs.SetInt("leveldifficulty",i_difficulty);
			PlayerPrefs.SetInt("levelid",1);
			PlayerPrefs.SetInt("armorlock",0);
			Application.LoadLevel("gamescene");
		}
	}
	public void levelthree(){
		if(levelId==2&&PlayerPrefs.GetInt("level2")==1){
			PlayerPrefs.SetInt("level",2);
			PlayerPrefs.SetInt("leveldifficulty",i_difficulty);
			PlayerPrefs.SetInt("levelid",2);
			PlayerPrefs.SetInt("armorlock",0);
			Application.LoadLevel("gamescene1");
		}
	}
	public void levelfour(){
		if(levelId==3&&PlayerPrefs.GetInt("level3")==1){
			PlayerPrefs.SetInt("level",3);
			PlayerPrefs.SetInt("leveldifficulty",i_difficulty);
			PlayerPrefs.SetInt("levelid",3);
			PlayerPrefs.SetInt("armorlock",0);
			Application.LoadLevel("gamescene1");
		}
	}
	public void back(){
		Application.LoadLevel("xuandaoju");
	}
	public void reCharge(){
		Application.LoadLevel("recharge");
		PlayerPrefs.SetString("oldScene","xuanlevel");
	}

	/// <summary>
	/// A value outside 0–2 leaves the panels as they are.
	/// </summary>
	public void difficultylevel(){
		if(i_difficulty==0){
			difficultyRepetition(i_difficulty);
		}else if(i_difficulty==1){
			difficultyRepetition(i_difficulty);
		}else if(i_difficulty==2){
			difficultyRepetition(i_difficulty);
		}
	}
	//更改面板
	public void difficultyRepetition(int i_diff){
		for(int i=0;i<difficultyObj.Length;i++){
			if(i==i_diff){
				difficultyObj[i].SetActive(true);
			}else{
				difficultyObj[i].SetActive(false);
			}
		}
	}
	/// <summary>
	/// Cycles 0 → 1 → 2 → 0, and the panel catches up on the next Update.
	/// </summary>
	public void addDifficulty(){
		i_difficulty++;
		if(i_difficulty==3){
			i_difficulty=0;
		}
	}
	public void guankai(){
		if(PlayerPrefs.GetInt("sound")==0){
			for(int i=0;i<shengyin.Length;i++){
				shengyin[i].volume=0.7f;
			}
			AudioSourceObj[0].volume=1;
			AudioSourceObj[1].volume=1;
		}else if(PlayerPrefs.GetInt("sound")==1){
			for(int i=0;i<shengyin.Length;i++){
				shengyin[i].volume=0.0f;
			}
			AudioSourceObj[0].volume=0;
			AudioSourceObj[1].volume=0;
			
		}
	}

	//关卡锁

	public void suolevel(){
		// Hides the lock sprite of each unlocked level; locked levels keep their scene state.
		if(PlayerPrefs.GetInt("level0")==1){
			suolevelObj[0].gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt("level1")==1){
			suolevelObj[1].gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt("level2")==1){
			suolevelObj[2].gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt("level3")==1){
			suolevelObj[3].gameObject.SetActive(false);
		}
	}
	//显示金币
	public void showGold(){
		goldObj.text=PlayerPrefs.GetInt("gold")+"";
	}
}
