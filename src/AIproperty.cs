/*
 * Keeps a character's health and runs its death: jisuanAiBloodDelete scores the kill once and
 * starts the death animation. Then siwang, called every frame, waits for that clip's length plus
 * one second, lifts the body to y=100 and destroys it three seconds later. Callers must set
 * siwangwuti and zuodong1 first, because siwang reads them.
 */
using UnityEngine;

public class AIproperty : MonoBehaviour {
	//是否是爆头
	public bool isHeadshot;
	public int aiBlood;
	public float aiSpeed;
	//1是boss ，-1 是非boss
	public int bossbiaozhi;
	public int contraposeThreeLevel;
	bool kaiguanJiSuanAiBloodDelete;
	bool siwangbool;
	float siwangTime;
	public GameObject siwangwuti;
	public string zuodong1;
	float destTime;
	bool isMoving;

	void Start () 
	{
	
	}
	
	void Update () 
	{
		siwang ();
	}

	//计算ai 血   删掉一部分东西
	public void jisuanAiBloodDelete(GameObject obj,string zuodong){
		// The latch makes the counting and the death animation happen only once even if the kill
		// is reported again; only siwangbool is set on every call.
		if (!kaiguanJiSuanAiBloodDelete) {
			obj.GetComponent<AImove>().aimoveStateOneAction = -2;
			obj.GetComponent<AIblood>().isDead = true;
			if(bossbiaozhi == 1){
				gameManager.gamemanager.specialLevelNumber++;
				bossbiaozhi = -1;
			}else if(obj.tag == "hostage"){
				gameManager.gamemanager.currenthostageNumber++;
			}else{
				gameManager.gamemanager.currentlevelNumber++;

			}
			movementManager.movementmanager.movementPlay(obj,zuodong);
			if(isHeadshot){
				isHeadshot = false;
			}

			// An ai1 character's spawn point goes back into the movement manager's pool, and the
			// character is removed from the attacking list.
			if(obj.GetComponent<AImove>().aimoveState == aiMoveState.ai1){
				enemyManager.enemymanager.upenemynumber++;
				moveManager.movemanager.adGetLevelPoint.Add(obj.GetComponent<AImove>().pointObj);
				//攻击僵尸的数组里面，去掉  该僵尸
				enemyManager.enemymanager.deleteZombiesAtt(obj);
			}

			kaiguanJiSuanAiBloodDelete = true;
		}
		siwangbool = true;

    }



    public void siwang()
    {
        if (siwangbool)
        {
            siwangTime += Time.deltaTime;
			if(siwangTime >siwangwuti.transform.FindChild("man1").GetComponent<Animation>()[zuodong1].clip.length + 1)
            {
                if (!isMoving){
                    siwangwuti.transform.position = new Vector3(siwangwuti.transform.position.x,100, siwangwuti.transform.position.z);
                    isMoving = true;
                }
					
                destTime += Time.deltaTime;
		        if (destTime >= 3)
                {
                  Destroy(siwangwuti);
                }
                
            }
        }
    }


}
