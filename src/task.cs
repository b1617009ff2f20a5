/*
 * Decides mission failure and hostage damage from the name of the trigger volume touched. Entering
 * leveltask0–2 can end the game at once, while staying inside leveltask3–7 drains health from the
 * matching renzhi0–4 object on a timer set by dropOfBloodSpeel and dropOfBlood. Start publishes
 * the instance as s_task and applies the level-3 tuning.
 */
using UnityEngine;

public class task : MonoBehaviour {
	//静态变量
	public static task s_task;

	//计算扣血时时候
	private float timetask;
	//playerTask1 计算扣血时时候
	private float timetask1;
	private float timetask2;
	private float timetask3;
	//第五关使用的扣血方法的timetask
	private float timetask4;

	//扣血速度
	public float dropOfBloodSpeel;
	//扣多少血
	public int dropOfBlood;
	// Use this for initialization
	void Start () {
		s_task=this;
		taskinitialize();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
		//主要用来第一关使用
		if(other.gameObject.name=="leveltask0"){
			//直接死亡
			uigameManager.uigamemanager.loser();
			// After the lose screen, the loss is saved, enemies are removed and the state becomes
			// gameOver, which also stops the OnTriggerStay drains.
			gameManager.gamemanager.savelosegame();
			enemyManager.enemymanager.deleteenemy();
			gameManager.gamemanager.gamestate=gameState.gameOver;
		}else if(other.gameObject.name=="leveltask1"){
			if(PlayerPrefs.GetInt("leveldifficulty")==0){
				//初级难度甲虫到达目的地就销毁
				Destroy(gameObject.transform.parent.gameObject);
				
			}else if(PlayerPrefs.GetInt("leveldifficulty")==1 || PlayerPrefs.GetInt("leveldifficulty")==2){
				//中级以上 游戏结束
				uigameManager.uigamemanager.loser();
				gameManager.gamemanager.savelosegame();
				enemyManager.enemymanager.deleteenemy();
				gameManager.gamemanager.gamestate=gameState.gameOver;
			}
		}else if(other.gameObject.name=="leveltask2"){
			uigameManager.uigamemanager.loser();
			gameManager.gamemanager.savelosegame();
			enemyManager.enemymanager.deleteenemy();
			gameManager.gamemanager.gamestate=gameState.gameOver;
		}

	}
	void OnTriggerStay(Collider other){
		//游戏结束游戏任务结束
		if(gameManager.gamemanager.gamestate!=gameState.gameOver){
			//第三关使用的扣血方法
			if(other.gameObject.name=="leveltask3"){
				timeTask();
			}
			//第四关扣血
			if(other.gameObject.name=="leveltask4"){
				timeTask1();
			}
			//第五关扣血
			if(other.gameObject.name=="leveltask5"){
				timeTask2();
			}
			//第六关使用扣血
			if(other.gameObject.name=="leveltask6"){
				timeTask3();
			}
			//第七关使用的扣血方法
			if(other.gameObject.name=="leveltask7"){
				timeTask4();
			}
		}
		
	}

	//扣血计算
	public void computeTask(string str,int blood){
		// Does nothing if no object has that name. Otherwise it writes the amount to
		// AIblood.bloodValue, calls showAiBlood, then subtracts the amount from
		// AIproperty.aiBlood.
		if(GameObject.Find(str)!=null){
			GameObject.Find(str).GetComponent<AIblood>().bloodValue=blood;
			GameObject.Find(str).GetComponent<AIblood>().showAiBlood();
			computeTaskAlgorithm(GameObject.Find(str),blood);
		}
	}
	/// <summary>
	/// Each zone counts its own time, timetask to timetask4. For example, with dropOfBloodSpeel 5 and
	/// dropOfBlood 6, the hostage loses 6 once just over 5 s have built up, and then the count
	/// restarts from 0.
	/// </summary>
	private void timeTask(){
		timetask+=Time.deltaTime;
		if(timetask>dropOfBloodSpeel){
			computeTask("renzhi0",dropOfBlood);
			timetask=0;
		}
	}
	private void timeTask1(){
		timetask1+=Time.deltaTime;
		if(timetask1>dropOfBloodSpeel){
			computeTask("renzhi1",dropOfBlood);
			timetask1=0;
		}
	}
	private void timeTask2(){
		timetask2+=Time.deltaTime;
		if(timetask2>dropOfBloodSpeel){
			computeTask("renzhi2",dropOfBlood);
			timetask2=0;
		}
	}
	private void timeTask3(){
		timetask3+=Time.deltaTime;
		if(timetask3>dropOfBloodSpeel){
			computeTask("renzhi3",dropOfBlood);
			timetask3=0;
		}
	}
	private void timeTask4(){
		timetask4+=Time.deltaTime;
		if(timetask4>dropOfBloodSpeel){
			computeTask("renzhi4",dropOfBlood);
			timetask4=0;
		}
	}

	//初始化扣血值
	public void taskinitialize(){
		//level为3时按难度设置扣血间隔和扣血值
		if(PlayerPrefs.GetInt("level")==3){
			// Only level 3 is tuned here and other levels keep their inspector values; every
			// difficulty waits 5 s, and difficulty 2 removes 10 instead of 6.
			if(PlayerPrefs.GetInt("leveldifficulty")==0){
				dropOfBloodSpeel=5;
				dropOfBlood=6;
				
			}else if(PlayerPrefs.GetInt("leveldifficulty")==1){
				dropOfBloodSpeel=5;
				dropOfBlood=6;
			}else if(PlayerPrefs.GetInt("leveldifficulty")==2){
				dropOfBloodSpeel=5;
				dropOfBlood=10;
			}
		}
	}

	/// <summary>
	/// Acts only while aiBlood is above 0. A hit that takes it to 0 or below clamps it to 0 and
	/// starts the dunsiwang death through jisuanAiBloodDelete, so later ticks skip an object that
	/// is already dead.
	/// </summary>
	public void computeTaskAlgorithm(GameObject obj,int diaoxue){
		if(obj.GetComponent<AIproperty>().aiBlood>0){
			obj.GetComponent<AIproperty>().aiBlood-=diaoxue;
			if(obj.GetComponent<AIproperty>().aiBlood<=0){
				obj.GetComponent<AIproperty>().aiBlood=0;
				obj.GetComponent<AIproperty>().siwangwuti=obj;
				obj.GetComponent<AIproperty>().zuodong1="dunsiwang";
				obj.GetComponent<AIproperty>().jisuanAiBloodDelete(obj,"dunsiwang");
			}

		}
	}
}
