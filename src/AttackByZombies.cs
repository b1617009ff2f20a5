/*
 * Lets a character be hurt by zombies touching it. Trigger entries register ai1 zombies in the
 * enemy manager's list stored under this object's name. Each frame, if the first listed zombie is
 * within 5 units and playing attack1, damage is dealt at most once per cooldown, and the character
 * dies at 0 health.
 */
using UnityEngine;
using System.Collections.Generic;

public class AttackByZombies : MonoBehaviour {
	GameObject zombies;
	float t;
	int zombiesCounts;
	List<GameObject> list;
	void Start () 
	{
	
	}
	
	void Update () 
	{
		getLength ();

		if (zombiesCounts > 0) {
			GameObject go = list[0];

			if(go && Vector3.Distance(go.transform.position,transform.position) <= 5 && go.GetComponent<AImove>().strMotion == "attack1"){
				// t is 0 when a hit is allowed; after a hit it counts up from 1 and resets once
				// past 2, so hits land about one second apart.
				if(t == 0 && gameObject.GetComponent<AIproperty>().aiBlood > 0){
					bloodShow();
					if(gameObject.GetComponent<AIproperty>().aiBlood <= 0){
						gameObject.GetComponent<AIproperty>().aiBlood = 0;
						gameObject.GetComponent<AIproperty>().siwangwuti = gameObject;
						gameObject.GetComponent<AIproperty>().zuodong1 = "dunsiwang";
						gameObject.GetComponent<AIproperty>().jisuanAiBloodDelete(gameObject, "dunsiwang");
					}
					t = 1;
				}
				if(t >=1){
					t += Time.deltaTime;
					if(t>2){
						t = 0;
					}
				}
			}

		}

			//按照僵尸文档，找到所有的僵尸，计算僵尸距离多少，掉血
	}
	//当前僵尸攻击的个数 乘以 4


	//血条的显示，
	private void bloodShow(){
		// Damage is 4 for each zombie in the list, so three zombies take 12 health per hit.
		gameObject.GetComponent<AIproperty>().aiBlood -= zombiesCounts * 4;
		gameObject.GetComponent<AIblood>().bloodValue = zombiesCounts * 4;
		gameObject.GetComponent<AIblood>().showAiBlood();
	}

	//	得到僵尸的个数函数
	private void getLength(){
		Dictionary<string,List<GameObject>> dic = enemyManager.enemymanager.dicColl;
		if (!dic.ContainsKey (gameObject.name)) {
			return;		
		}
		list = dic [gameObject.name];
		if (list != null) {
			zombiesCounts =list.Count;
		}
	}
	//碰撞中心就相当于每个人的中心点，来写的
	void OnTriggerEnter(Collider other){
		//一开始缺一个条件，就是只能让僵尸自己进入
		if (other.transform.parent && other.transform.parent.gameObject.GetComponent<AImove>() && other.transform.parent.gameObject.GetComponent<AImove>().aimoveState == aiMoveState.ai1) {
			zombies = other.transform.parent.gameObject;
			enemyManager.enemymanager.addColl (gameObject.name,zombies);
		}
	}
	
	void OnTriggerExit(Collider other){
		
	}
	
}
