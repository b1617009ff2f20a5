/*
 * Drains every hostage's blood on level 2 once enemies have been alerted. Each tick adds elapsed
 * time, and when it passes f_continueDropOfBloodTime, every findthehostage under "aiFatherSet"
 * loses i_bloodValue through AIblood and the task system, and the timer restarts.
 */
using UnityEngine;

public class renzhiManager : MonoBehaviour {
    private float continueDropOfBloodTime;
    private findthehostage[] aifindthehostage;
    public int i_bloodValue;
    public float f_continueDropOfBloodTime;
    
	void Start () {
        dropBloodSpeel();//对扣血速度进行定义
	}
	
	void Update () {
        continueDropOfBlood();//持续自动扣血
	}
    public void seekrenzhi()
    {
       
    }
    /// <summary>
    /// 扣血速度基本算法
    /// </summary>
    public void continueDropOfBlood()
    {
        if(PlayerPrefs.GetInt("level") == 2  && playerManager.playermanager.ijingdong == 1)//对第三关任务进行考虑
        {
            continueDropOfBloodTime += Time.deltaTime;
            if (continueDropOfBloodTime > f_continueDropOfBloodTime)
            {
                getContinue(i_bloodValue);//将扣血量传参到方法中
                continueDropOfBloodTime = 0;//将计时归零
            }
        }
    }
    /// <summary>
    /// 获取所有任务人质对象并扣血
    /// </summary>
    /// <param name="xue"></param>
    private void getContinue(int xue)
    {
            // The scene is searched by name on every tick, so hostages added or removed since the
            // last tick are included.
            aifindthehostage = GameObject.Find("aiFatherSet").GetComponentsInChildren<findthehostage>();//获取所有任务
            foreach (findthehostage renzhi in aifindthehostage)//进行遍历
            {
                renzhi.gameObject.GetComponent<AIblood>().bloodValue = xue;
                renzhi.gameObject.GetComponent<AIblood>().showAiBlood();
                task.s_task.computeTaskAlgorithm(renzhi.gameObject, xue);
					
			}  
    }
    /// <summary>
    /// 对扣血的速度进行计算
    /// </summary>
   public void dropBloodSpeel()
    {
        // Difficulties 0, 1 and 2 drain 3, 4 or 5 blood every 5 seconds; other difficulties or
        // levels keep the inspector values.
        if (PlayerPrefs.GetInt("level") == 2)
        {
            if (PlayerPrefs.GetInt("leveldifficulty") == 0)
            {
                i_bloodValue = 3;
                f_continueDropOfBloodTime = 5.0f;
            }
            else if (PlayerPrefs.GetInt("leveldifficulty") == 1)
            {
                i_bloodValue = 4;
                f_continueDropOfBloodTime = 5.0f;
            }
            else if (PlayerPrefs.GetInt("leveldifficulty") == 2)
            {
                i_bloodValue = 5;
                f_continueDropOfBloodTime = 5.0f;
            }
        }
    }
}
