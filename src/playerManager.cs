/*
 * Runs the sniper scope for the player. Each frame it turns the scope camera from keys in the
 * Windows editor or one-finger drags on Android, with yaw and pitch limits chosen by the saved
 * "level". It fires along the camera's forward ray through a three-state cycle of ready, cooldown
 * and reload. It checks for defeat, and it holds the player's stats, gold and headshot count,
 * loaded from PlayerPrefs. On a hit it sets the enemy's AIblood display value, then jisuansheji
 * lowers AIproperty.aiBlood and pays gold on a kill. The first shot also alerts every AImove under
 * aiFatherSetObj.
 */
using System;
using UnityEngine;

public class playerManager : MonoBehaviour
{

	/// <summary>
	/// Other scripts reach this instance through this static; it is only assigned in Start, so it
	/// is null before then.
	/// </summary>
	public static playerManager playermanager;//全局变量
	/// <summary>
	/// Camera transform that is rotated by kongzhi and used as the ray origin and direction when
	/// firing.
	/// </summary>
	public GameObject secondaryC;//旧枪视角
	public GameObject uigameManagerObj;//UI GameObject第二枪UI
	/// <summary>
	/// Touch position from the previous frame; each Moved frame compares against it and then
	/// overwrites it, so rotation follows frame-to-frame drag rather than total drag.
	/// </summary>
	public Vector3 jingtouMove; //记录触屏移动
	/// <summary>
	/// Magazine capacity read from the "clips" pref; reloading stops once zidanCurve reaches it.
	/// </summary>
	public int zidantiaozheng;//子弹调整的值
	/// <summary>
	/// Rounds currently loaded; shoot and shejisuanfa decrement it and zidandonghuan refills it one
	/// at a time.
	/// </summary>
	public int zidanCurve;//保存曲线变量
	/// <summary>
	/// Seconds accumulated in the cooldown state, compared against shejitiaozheng.
	/// </summary>
	private float shejitime = 0;//射击时间
	/// <summary>
	/// Cooldown in seconds between shots, read from the "firingrate" pref.
	/// </summary>
	public float shejitiaozheng;
	public float zddhtime;
	/// <summary>
	/// Seconds accumulated toward the next reload step, compared against zidanIntervalAdjust.
	/// </summary>
	private float t = 0;
	/// <summary>
	/// Seconds per reloaded round, read from the "reload" pref.
	/// </summary>
	public float zidanIntervalAdjust;//对子弹间隔进行调整
	private GameObject hitAIobj; //保存射击到的敌人
	public int  oneselfAttack;   //自身的攻击力
	public int grade;//级别
	public int blood;//生命值
	public int armor;//护甲值
	public int gold;//金币
	public int headshotNumber;//爆头数
	/// <summary>
	/// Critical chance compared with a roll of 1 to 99, so 10 gives a 10 in 99 chance of double
	/// damage.
	/// </summary>
	public int critical;//暴击
	public int startleEnemy;//吸引敌人的时间
	public GameObject aiFatherSetObj;//packagesmain对象
	private AImove[] aiMoveObj;//脚本 AImove
	/// <summary>
	/// Firing state: 2 = ready to fire, 1 = cooling down after a shot, 3 = reloading; shejideng
	/// dispatches on it every frame.
	/// </summary>
	public int shejikaiguan= 2;//设计开关
    /// <summary>
    /// 0 until the first shot alerts the enemies, then 1; renzhiManager waits for 1 before hostages
    /// start losing blood.
    /// </summary>
    public int ijingdong;//第一次警动

    void Start()
    {
		playermanager = this;//代表本身类
		initializePlayerManager ();//初始化玩家基本信息
	}
	
	// Update is called once per frame
	void Update()
    {
		//射击的控制
		kongzhi ();
		//血量为0时失败
		playEmptyBlood ();
		// Firing is only processed in the two sniper states, while rotation (kongzhi) and the
		// defeat check run in every state.
		if (gameManager.gamemanager.gamestate == gameState.sniperModeOpen || gameManager.gamemanager.gamestate == gameState.sniperModeClose)
        {
			//转换视角后可以进行射击
			shejideng ();
		}
	}
    /// <summary>
    /// 控制第二视角
    /// </summary>
	public void kongzhi()
    {
		// Rotation only happens while the scope is open, and only on the two platforms checked
		// below.
		if(gameManager.gamemanager.gamestate==gameState.sniperModeOpen)
        {
			if (Application.platform == RuntimePlatform.WindowsEditor)
			{
				// Rotate takes degrees, so 5 * deltaTime turns 5 degrees per second. After each
				// turn the yaw is clamped to a per-level range: level 0 allows 133 to 223, level 1
				// 189 to 282, level 2 182 to 250, and level 3 173 to 238. A level outside 0 to 3
				// has no clamp.
				if (Input.GetKey("a"))
				{
					secondaryC.transform.Rotate(0, -5 * Time.deltaTime, 0);
					if (PlayerPrefs.GetInt("level") == 0)
					{
						if (secondaryC.transform.rotation.eulerAngles.y < 133)
						{
							secondaryC.transform.rotation = Quaternion.Euler(secondaryC.transform.rotation.eulerAngles.x, 133, 0);						
						}
					}
					else if (PlayerPrefs.GetInt("level") == 1)
					{
						if (secondaryC.transform.rotation.eulerAngles.y < 189)
						{
							secondaryC.transform.rotation = Quaternion.Euler(secondaryC.transform.rotation.eulerAngles.x, 189, 0);						
						}
					}
					else if (PlayerPrefs.GetInt("level") == 2)
					{
						if (secondaryC.transform.rotation.eulerAngles.y < 182)
						{
							secondaryC.transform.rotation = Quaternion.Euler(secondaryC.transform.rotation.eulerAngles.x, 182, 0);						
						}
					}
					else if (PlayerPrefs.GetInt("level") == 3)
					{
						if (secondaryC.transform.rotation.eulerAngles.y < 173)
						{
							secondaryC.transform.rotation = Quaternion.Euler(secondaryC.transform.rotation.eulerAngles.x, 173, 0);						
						}
					}
				}

				if (Input.GetKey("d"))
				{
					secondaryC.transform.Rotate(0, 5 * Time.deltaTime, 0);
					if (PlayerPrefs.GetInt("level") == 0)
					{
						if (secondaryC.transform.rotation.eulerAngles.y > 223)
						{
							secondaryC.transform.rotation = Quaternion.Euler(secondaryC.transform.rotation.eulerAngles.x, 223, 0);						
						}
					}
					else if (PlayerPrefs.GetInt("level") == 1)
					{
						if (secondaryC.transform.rotation.eulerAngles.y > 282)
						{
							secondaryC.transform.rotation = Quaternion.Euler(secondaryC.transform.rotation.eulerAngles.x, 282, 0);
						}
					}
					else if (PlayerPrefs.GetInt("level") == 2)
					{
						if (secondaryC.transform.rotation.eulerAngles.y > 250)
						{
							secondaryC.transform.rotation = Quaternion.Euler(secondaryC.transform.rotation.eulerAngles.x, 250, 0);
						}
					}
					else if (PlayerPrefs.GetInt("level") == 3)
					{
						if (secondaryC.transform.rotation.eulerAngles.y > 238)
						{
							secondaryC.transform.rotation = Quaternion.Euler(secondaryC.transform.rotation.eulerAngles.x, 238, 0);
						}
					}
				}

				// eulerAngles.x is reported in 0 to 360, so looking up gives values just under
				// 360. The >= 300 test limits the upward snap to that band. With level 0, x = 320
				// snaps to 330, so the view can rise at most 30 degrees, while a downward x like
				// 10 is left alone.
				if (Input.GetKey("w"))
				{
					secondaryC.transform.Rotate(-5 * Time.deltaTime, 0, 0);
					if(PlayerPrefs.GetInt("level") == 0)
					{
						if (secondaryC.transform.rotation.eulerAngles.x < 330)
						{
							if (secondaryC.transform.rotation.eulerAngles.x >= 300)
							{
								secondaryC.transform.rotation = Quaternion.Euler(330, secondaryC.transform.rotation.eulerAngles.y, 0);							
							}
						}
					}
					else if(PlayerPrefs.GetInt("level") == 1)
					{
						if (secondaryC.transform.rotation.eulerAngles.x < 333)
						{
							if (secondaryC.transform.rotation.eulerAngles.x >= 300)
							{
								secondaryC.transform.rotation = Quaternion.Euler(333, secondaryC.transform.rotation.eulerAngles.y, 0);
							}
						}
					}else if(PlayerPrefs.GetInt("level") == 2)
					{
						if (secondaryC.transform.rotation.eulerAngles.x < 349)
						{
							if (secondaryC.transform.rotation.eulerAngles.x >= 300)
							{
								secondaryC.transform.rotation = Quaternion.Euler(349, secondaryC.transform.rotation.eulerAngles.y, 0);
							}
						}
					}else if (PlayerPrefs.GetInt("level") == 3)
					{
						if (secondaryC.transform.rotation.eulerAngles.x < 351)
						{
							if (secondaryC.transform.rotation.eulerAngles.x >= 300)
							{
								secondaryC.transform.rotation = Quaternion.Euler(351, secondaryC.transform.rotation.eulerAngles.y, 0);
							}
						}
					}
				}

				// The downward limit uses the 35 to 60 band. With level 0, x = 40 snaps back to
				// 35, while upward values near 330 are above 60 and untouched.
				if (Input.GetKey("s"))
				{
					secondaryC.transform.Rotate(5 * Time.deltaTime, 0, 0);
					if (PlayerPrefs.GetInt("level") == 0)
					{
						if (secondaryC.transform.rotation.eulerAngles.x > 35)
						{
							if (secondaryC.transform.rotation.eulerAngles.x <= 60)
							{
								secondaryC.transform.rotation = Quaternion.Euler(35, secondaryC.transform.rotation.eulerAngles.y, 0);
							}
						}
					}
					else if (PlayerPrefs.GetInt("level") == 1)
					{
						if (secondaryC.transform.rotation.eulerAngles.x > 35)
						{
							if (secondaryC.transform.rotation.eulerAngles.x <= 60)
							{
								secondaryC.transform.rotation = Quaternion.Euler(35, secondaryC.transform.rotation.eulerAngles.y, 0);
							}
						}
					}
					else if (PlayerPrefs.GetInt("level") == 2)
					{
						if (secondaryC.transform.rotation.eulerAngles.x > 34)
						{
							if (secondaryC.transform.rotation.eulerAngles.x <= 60)
							{
								secondaryC.transform.rotation = Quaternion.Euler(34, secondaryC.transform.rotation.eulerAngles.y, 0);
							}
						}
					}
					else if (PlayerPrefs.GetInt("level") == 3)
					{
						if (secondaryC.transform.rotation.eulerAngles.x > 32)
						{
							if (secondaryC.transform.rotation.eulerAngles.x <= 60)
							{
								secondaryC.transform.rotation = Quaternion.Euler(32, secondaryC.transform.rotation.eulerAngles.y, 0);
							}
						}
					}
				}
			}

			else if(Application.platform == RuntimePlatform.Android)
			{
				// Touch turning needs the same open state plus cameraManager zoom jiaoju0 and
				// androidInt 0. Only touch 0 is read, and turning runs at a fixed 3 degrees per
				// second vertically and 4 horizontally whenever the drag exceeds 1 pixel.
				if (gameManager.gamemanager.gamestate == gameState.sniperModeOpen && cameraManager.cameramanager.jiaoJu == jiaoju.jiaoju0)
				{
					if (Input.touchCount > 0)
					{
						if (Input.GetTouch(0).phase == TouchPhase.Began)
						{
							// A new touch resets the reference point, so the first Moved frame
							// measures from where the finger landed.
							jingtouMove = Input.GetTouch(0).position;
						}
					}

					if (Input.touchCount > 0)
					{
						if (Input.GetTouch(0).phase == TouchPhase.Moved && cameraManager.cameramanager.androidInt == 0)
						{
							// Dragging up more than 1 pixel pitches up with the same per-level
							// upper clamp as the "w" key.
							if ((Input.GetTouch(0).position.y - jingtouMove.y) > 1)
							{
								secondaryC.transform.Rotate(-3 * Time.deltaTime, 0, 0);
								if (PlayerPrefs.GetInt("level") == 0)
								{
									if (secondaryC.transform.rotation.eulerAngles.x < 330)
									{
										if (secondaryC.transform.rotation.eulerAngles.x >= 300)
										{
											secondaryC.transform.rotation = Quaternion.Euler(330, secondaryC.transform.rotation.eulerAngles.y, 0);
										}
									}
								}
								else if (PlayerPrefs.GetInt("level") == 1)
								{
									if (secondaryC.transform.rotation.eulerAngles.x < 333)
									{
										if (secondaryC.transform.rotation.eulerAngles.x >= 300)
										{
											secondaryC.transform.rotation = Quaternion.Euler(333, secondaryC.transform.rotation.eulerAngles.y, 0);
										}
									}
								}
								else if (PlayerPrefs.GetInt("level") == 2)
								{
									if (secondaryC.transform.rotation.eulerAngles.x < 349)
									{
										if (secondaryC.transform.rotation.eulerAngles.x >= 300)
										{
											secondaryC.transform.rotation = Quaternion.Euler(349, secondaryC.transform.rotation.eulerAngles.y, 0);
										}
									}
								}
								else if (PlayerPrefs.GetInt("level") == 3)
								{
									if (secondaryC.transform.rotation.eulerAngles.x < 351)
									{
										if (secondaryC.transform.rotation.eulerAngles.x >= 300)
										{
											secondaryC.transform.rotation = Quaternion.Euler(351, secondaryC.transform.rotation.eulerAngles.y, 0);
										}
									}
								}
							}
							// Dragging down more than 1 pixel pitches down with the same lower
							// clamp as the "s" key.
							if ((Input.GetTouch(0).position.y - jingtouMove.y) < -1)
							{
								secondaryC.transform.Rotate(3 * Time.deltaTime, 0, 0);
								if (PlayerPrefs.GetInt("level") == 0)
								{
									if (secondaryC.transform.rotation.eulerAngles.x > 35)
									{
										if (secondaryC.transform.rotation.eulerAngles.x <= 60)
										{
											secondaryC.transform.rotation = Quaternion.Euler(35, secondaryC.transform.rotation.eulerAngles.y, 0);
										}
									}
								}
								else if (PlayerPrefs.GetInt("level") == 1)
								{
									if (secondaryC.transform.rotation.eulerAngles.x > 35)
									{
										if (secondaryC.transform.rotation.eulerAngles.x <= 60)
										{
											secondaryC.transform.rotation = Quaternion.Euler(35, secondaryC.transform.rotation.eulerAngles.y, 0);
										}
									}
								}
								else if (PlayerPrefs.GetInt("level") == 2)
								{
									if (secondaryC.transform.rotation.eulerAngles.x > 34)
									{
										if (secondaryC.transform.rotation.eulerAngles.x <= 60)
										{
											secondaryC.transform.rotation = Quaternion.Euler(34, secondaryC.transform.rotation.eulerAngles.y, 0);
										}
									}
								}
								else if (PlayerPrefs.GetInt("level") == 3)
								{
									if (secondaryC.transform.rotation.eulerAngles.x > 32)
									{
										if (secondaryC.transform.rotation.eulerAngles.x <= 60)
										{
											secondaryC.transform.rotation = Quaternion.Euler(32, secondaryC.transform.rotation.eulerAngles.y, 0);
										}
									}
								}
							}
							// Dragging right more than 1 pixel yaws right and clamps to the same
							// per-level maximum as the "d" key.
							if ((Input.GetTouch(0).position.x - jingtouMove.x) > 1)
							{
								secondaryC.transform.Rotate(0, 4 * Time.deltaTime, 0);
								if (PlayerPrefs.GetInt("level") == 0)
								{
									if (secondaryC.transform.rotation.eulerAngles.y > 223)
									{
										secondaryC.transform.rotation = Quaternion.Euler(secondaryC.transform.rotation.eulerAngles.x, 223, 0);
									}
								}
								else if (PlayerPrefs.GetInt("level") == 1)
								{
									if (secondaryC.transform.rotation.eulerAngles.y > 282)
									{
										secondaryC.transform.rotation = Quaternion.Euler(secondaryC.transform.rotation.eulerAngles.x, 282, 0);
									}
								}
								else if (PlayerPrefs.GetInt("level") == 2)
								{
									if (secondaryC.transform.rotation.eulerAngles.y > 250)
									{
										secondaryC.transform.rotation = Quaternion.Euler(secondaryC.transform.rotation.eulerAngles.x, 250, 0);
									}
								}
								else if (PlayerPrefs.GetInt("level") == 3)
								{
									if (secondaryC.transform.rotation.eulerAngles.y > 238)
									{
										secondaryC.transform.rotation = Quaternion.Euler(secondaryC.transform.rotation.eulerAngles.x, 238, 0);
									}
								}
							}
							// Dragging left more than 1 pixel yaws left and clamps to the same
							// per-level minimum as the "a" key.
							if ((Input.GetTouch(0).position.x - jingtouMove.x) < -1)
							{
								secondaryC.transform.Rotate(0, -4 * Time.deltaTime, 0);
								if (PlayerPrefs.GetInt("level") == 0)
								{
									if (secondaryC.transform.rotation.eulerAngles.y < 133)
									{
										secondaryC.transform.rotation = Quaternion.Euler(secondaryC.transform.rotation.eulerAngles.x, 133, 0);
									}
								}
								else if (PlayerPrefs.GetInt("level") == 1)
								{
									if (secondaryC.transform.rotation.eulerAngles.y < 189)
									{
										secondaryC.transform.rotation = Quaternion.Euler(secondaryC.transform.rotation.eulerAngles.x, 189, 0);
									}
								}
								else if (PlayerPrefs.GetInt("level") == 2)
								{
									if (secondaryC.transform.rotation.eulerAngles.y < 182)
									{
										secondaryC.transform.rotation = Quaternion.Euler(secondaryC.transform.rotation.eulerAngles.x, 182, 0);
									}
								}
								else if (PlayerPrefs.GetInt("level") == 3)
								{
									if (secondaryC.transform.rotation.eulerAngles.y < 173)
									{
										secondaryC.transform.rotation = Quaternion.Euler(secondaryC.transform.rotation.eulerAngles.x, 173, 0);
									}
								}
							}
							// Storing this frame's position makes the next Moved frame measure
							// only the new movement.
							jingtouMove.y = Input.GetTouch(0).position.y;
							jingtouMove.x = Input.GetTouch(0).position.x;
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Fills the magazine to capacity. Called at initialization and by resetZidan.
	/// </summary>
	public void zidanjiazai()
    {
		zidanCurve = zidantiaozheng;//开始时记录子弹调整的值
	}
	/// <summary>
	/// Runs every frame in the sniper states. In state 1, it waits shejitiaozheng seconds and then
	/// returns to 2 if rounds remain, or goes straight to reload (3) when the magazine is empty.
	/// State 2 listens for a shot. State 3 reloads. The cooling indicator is shown in states 1 and
	/// 3 and hidden in 2.
	/// </summary>
	public void shejideng()
    {
		if (shejikaiguan == 1)//shejikaiguan默认值等于2
        {
			if (zidanCurve>0)
            {
				shejitime += Time.deltaTime;
				if (shejitime > shejitiaozheng)
                {
					shejitime = 0;
					shejikaiguan = 2;
				}
			}
            else
            {
				shejikaiguan = 3;
			}
			uigameManagerObj.GetComponent<uigameManager>().uibulletcooling.SetActive(true);
			//对子弹进行冷却
		}else if(shejikaiguan == 2)
        {
			shoot();
			uigameManagerObj.GetComponent<uigameManager>().uibulletcooling.SetActive(false);
		}else if(shejikaiguan == 3)
        {
			zidandonghuan ();
			uigameManagerObj.GetComponent<uigameManager>().uibulletcooling.SetActive(true);
		}
	}
	/// <summary>
	/// Makes the weapon ready immediately with a full magazine, skipping any cooldown or reload in
	/// progress.
	/// </summary>
	public void resetZidan()
    {
		shejitime = 0;
		shejikaiguan = 2;
		zidanjiazai();//子弹增加
	}
	/// <summary>
	/// Adds one round each time t passes zidanIntervalAdjust, then waits one more interval at full
	/// before returning to ready. With clips 5 and reload 0.5, an empty magazine is ready after six
	/// intervals, about 3 seconds.
	/// </summary>
	public void zidandonghuan()
    {
		if (zidanCurve < zidantiaozheng)
        {
			t += Time.deltaTime;
			if (t > zidanIntervalAdjust)
            {
				musicManager.musicmanager.shengyin[1].GetComponent<AudioSource>().Play();//装弹声音响起
				zidanCurve++;//子弹增加
				t = 0;
			}
		}
        else if(zidanCurve == zidantiaozheng)
        {
			t += Time.deltaTime;
			if (t > zidanIntervalAdjust)
			{
				shejikaiguan = 2;
				t = 0;
			}
		}
	}
	/// <summary>
	/// Fires on the "i" key while ready. Rolls a critical hit, casts a ray from the scope camera
	/// and handles what was hit. It always uses a round and enters cooldown, even if the ray hits
	/// nothing.
	/// </summary>
	public void shoot()//射击
	{
		if (Input.GetKeyDown("i"))//射击
        {
			getJingdong();//第一枪惊动敌人
			// The int overload of Random.Range excludes the maximum, so shuzi is 1 to 99.
			int shuzi = UnityEngine.Random.Range(1, 100);//暴击概率
			int AIjisuan = (shuzi <= critical) ? oneselfAttack * 2 : oneselfAttack;//暴击伤害
			RaycastHit hit;
			// No maximum distance is passed, so the ray is unlimited and the 2000 only scales the
			// direction vector.
			if (Physics.Raycast(secondaryC.transform.position, secondaryC.transform.TransformDirection(Vector3.forward) * 2000, out hit))//射线检测
			{
				musicManager.musicmanager.shengyin[0].GetComponent<AudioSource>().Play();//对音效的调用
				// Hit colliders are identified by name or tag, and for enemies the parent object
				// carries AImove, AIblood and AIproperty.
				if (hit.transform.name == "tou")//射击头部
                {
					hitAIobj = hit.transform.parent.gameObject;//获取Hips中AIproperty属性的脚本
					// Damage applies only while the enemy's AImove state is ai1. Head damage
					// doubles again: attack 50 with a critical gives 100, and a head hit gives
					// 200.
					if(hitAIobj.GetComponent<AImove>().aimoveState == aiMoveState.ai1)
                    {
						// bloodValue receives the damage amount for showAiBlood, while the actual
						// health change happens in jisuansheji.
						hitAIobj.GetComponent<AIblood>().bloodValue = AIjisuan * 2;//扣除敌人唯一的血量
						hitAIobj.GetComponent<AIblood>().showAiBlood ();//显示人物血量	
						jisuansheji(hitAIobj, AIjisuan*2, hit, hitAIobj.GetComponent<AImove>().strMotion, 0, 1, "tou", hitAIobj.GetComponent<AImove>().headDirectionAnim);//击中头部			
					}
										
				}
                else if(hit.transform.name == "shen" || hit.transform.name == "Front" || hit.transform.name == "Left" || hit.transform.name == "Right")//身体部分
                {
					hitAIobj = hit.transform.parent.gameObject;//获取Hips中AIproperty属性的脚本
					if(hitAIobj.GetComponent<AImove>().aimoveState == aiMoveState.ai1)
                    {
						hitAIobj.GetComponent<AIblood>().bloodValue = AIjisuan;//扣除敌人唯一的血量
						hitAIobj.GetComponent<AIblood>().showAiBlood ();//显示人物血量
						jisuansheji(hitAIobj, AIjisuan, hit, hitAIobj.GetComponent<AImove>().strMotion, 0, 1, "shen", hitAIobj.GetComponent<AImove>().headDirectionAnim);//击中身体非脑袋				
					}
					
				}else if(hit.transform.name == "renzhi")
                {
					hitAIobj = hit.transform.parent.gameObject;
					task.s_task.computeTask (hitAIobj.name, AIjisuan);
				}
               else if(hit.transform.tag == "addblood")
                {
					hit.transform.GetComponent<propProperty> ().addBlood ();
					Destroy (hit.transform.gameObject);


				}else if(hit.transform.tag == "addtime")
                {
					hit.transform.GetComponent<propProperty> ().addTime ();
					Destroy (hit.transform.gameObject);
				}else//击中地面生成弹孔
                {
					GameObject danhen = (GameObject)Instantiate(effectsManager.effectsmanager.danheng, hit.point, Quaternion.identity);//生成弹孔
					danhen.name = "danheng";//弹孔的名称
					danhen.transform.rotation = Quaternion.FromToRotation(Vector3.forward, hit.normal);
				}		
			}
			zidanCurve--;//减去子弹
			shejikaiguan = 1;
		}		
	}
	/// <summary>
	/// Subtracts diaoxue from AIproperty.aiBlood only while it is above 0, so a dead enemy cannot
	/// pay gold twice. On the killing hit it clamps health to 0 and records the object. It pays 20
	/// gold and counts a headshot for part "tou", or pays 10 for "shen". The "die1" death is
	/// triggered only when the enemy's motion is run, walk or attack1.
	/// </summary>
	public void jisuansheji(GameObject obj, int diaoxue, RaycastHit tr, string hitPoint, int shuzi, int isHeadshot, string part, int faceAnim)
    {
		if (obj.GetComponent<AIproperty>().aiBlood > 0)
		{
			obj.GetComponent<AIproperty> ().aiBlood -= diaoxue;
			if (obj.GetComponent<AIproperty>().aiBlood <= 0)
			{
				obj.GetComponent<AIproperty>().aiBlood = 0; //控制敌人的行为 将敌人强制死亡									    
				obj.GetComponent<AIproperty>().siwangwuti = obj;//死亡物体定义出来
				if (part == "tou")//射击头部
				{
					headshotNumber++;//爆头数增加
					gold += 20;//增加20金币
					musicManager.musicmanager.shengyin[3].GetComponent<AudioSource>().Play();//爆头的声音响起
					uigameManager.uigamemanager.showHeadshot();//爆头图片从左到右闪过
					if (hitPoint == "run" || hitPoint == "walk" || hitPoint == "attack1")//射击部位以及动作
					{
						obj.GetComponent<AIproperty>().zuodong1 = "die1";
						obj.GetComponent<AIproperty>().jisuanAiBloodDelete(obj, "die1");//敌人头部中枪1
					}

				}else if (part == "shen")//射击身体
				{
					gold += 10;//增加10金币
					if (hitPoint == "run" || hitPoint == "walk" || hitPoint == "attack1")//射击部位以及动作
					{
						obj.GetComponent<AIproperty>().zuodong1 = "die1";
						obj.GetComponent<AIproperty>().jisuanAiBloodDelete(obj, "die1");//敌人身体中枪1

					}


				}
			}
		}
	}
	/// <summary>
	/// Draws the firing ray in the Scene view, and needs secondaryC assigned to do so.
	/// </summary>
	void OnDrawGizmos()
	{
		Gizmos.color = Color.red;
		Gizmos.DrawRay(secondaryC.transform.position, secondaryC.transform.TransformDirection(Vector3.forward) * 2000);
	}
	/// <summary>
	/// Same hit handling as shoot, but without the key check. The alert and sound happen only if
	/// the ray hits something, and a head hit passes a fixed face animation of 1. A round is used
	/// and cooldown starts either way.
	/// </summary>
	public void shejisuanfa()//对射击敌人计算的方法
	{
		RaycastHit hit;
		if (Physics.Raycast(secondaryC.transform.position, secondaryC.transform.TransformDirection(Vector3.forward) * 2000, out hit))//射线检测
		{
			getJingdong();//第一枪惊动敌人
			musicManager.musicmanager.shengyin[0].GetComponent<AudioSource>().Play();//对音效的调用
			int shuzi = UnityEngine.Random.Range(1, 100);//暴击概率
			int AIjisuan = shuzi <= critical ? oneselfAttack * 2 : oneselfAttack;
			if (hit.transform.name == "tou")//射击头部
            {
				hitAIobj = hit.transform.parent.gameObject;//获取Hips中AIproperty属性的脚本
				if(hitAIobj.GetComponent<AImove>().aimoveState == aiMoveState.ai1)
                {
					hitAIobj.GetComponent<AIblood>().bloodValue = AIjisuan * 2;//扣除敌人唯一的血量
					hitAIobj.GetComponent<AIblood>().showAiBlood ();//显示人物血量	
					jisuansheji(hitAIobj, AIjisuan*2, hit, hitAIobj.GetComponent<AImove>().strMotion, 0, 1, "tou",1);//击中头部					
				}
							
			}
            else if(hit.transform.name == "shen" || hit.transform.name == "Front" || hit.transform.name == "Left" || hit.transform.name == "Right")
            {
				hitAIobj = hit.transform.parent.gameObject;//获取Hips中AIproperty属性的脚本
				if(hitAIobj.GetComponent<AImove>().aimoveState == aiMoveState.ai1)
                {
					hitAIobj.GetComponent<AIblood>().bloodValue = AIjisuan;//扣除敌人唯一的血量
					hitAIobj.GetComponent<AIblood>().showAiBlood ();//显示人物血量
					jisuansheji(hitAIobj, AIjisuan, hit, hitAIobj.GetComponent<AImove>().strMotion, 0, 1, "shen", hitAIobj.GetComponent<AImove>().headDirectionAnim);//击中身体非脑袋				
				}
				
			}else if(hit.transform.name == "renzhi")
            {
				hitAIobj = hit.transform.parent.gameObject;
				task.s_task.computeTask (hitAIobj.name, AIjisuan);
			}
           else if(hit.transform.tag == "addblood")
            {
				hit.transform.GetComponent<propProperty> ().addBlood ();
				Destroy (hit.transform.gameObject);


			}else if(hit.transform.tag == "addtime")
            {
				hit.transform.GetComponent<propProperty> ().addTime ();
				Destroy (hit.transform.gameObject);
			}else//生成弹孔
            {
				GameObject danhen = (GameObject)Instantiate(effectsManager.effectsmanager.danheng, hit.point, Quaternion.identity);//生成弹孔
				danhen.name = "danheng";//弹孔的名称
				danhen.transform.rotation = Quaternion.FromToRotation(Vector3.forward, hit.normal);
			}		
		}
		zidanCurve--;//减去子弹
		shejikaiguan = 1;
	}
	/// <summary>
	/// The gameOver guard makes this run once. It shows the defeat UI, removes enemies and saves
	/// before the state changes.
	/// </summary>
	public void playEmptyBlood()
    {
		if (gameManager.gamemanager.gamestate != gameState.gameOver && blood <= 0)
        {
			blood = 0;//将血量归零
			uigameManager.uigamemanager.loser();//显示失败图片
            Debug.Log("Over5");
            enemyManager.enemymanager.deleteenemy();//敌人管理器对象进行删除
			gameManager.gamemanager.savelosegame();//对玩家改变的信息进行存储
			gameManager.gamemanager.gamestate = gameState.gameOver;//游戏状态变为失败状态
		}
	}

	/// <summary>
	/// Reloads stats from prefs and also clears the session's gold and headshots, which
	/// initialization alone leaves unchanged.
	/// </summary>
	public void resetPlayerManager()
    {
		initializePlayerManager ();
		headshotNumber = 0;
		gold = 0;
	}

	/// <summary>
	/// Missing PlayerPrefs keys read as 0, so stats stay zero until they have been saved elsewhere.
	/// The UI refresh and the magazine fill come after the values are loaded.
	/// </summary>
	public void initializePlayerManager()
    {

		blood = PlayerPrefs.GetInt("blood");//血量
		armor = PlayerPrefs.GetInt("armor");//护甲
		oneselfAttack = PlayerPrefs.GetInt ("damage");//伤害
		shejitiaozheng = PlayerPrefs.GetFloat ("firingrate");//射击频率
		zidantiaozheng = PlayerPrefs.GetInt ("clips");//装弹量
		zidanIntervalAdjust = PlayerPrefs.GetFloat ("reload");//装弹速度
		critical = PlayerPrefs.GetInt("critical");//暴击概率
		uigameManagerObj.GetComponent<uigameManager>().initialshowbloodarmor ();//对血量图片以及数字的显示
		zidanjiazai ();//刚开始装弹
	}
	/// <summary>
	/// Runs only on the first shot, because ijingdong is then set to 1. It calls jingshi on every
	/// AImove under aiFatherSetObj and starts enemyManager's initialJennifer.
	/// </summary>
	public void getJingdong()
    {
		if (ijingdong == 0)
        {
			aiMoveObj = aiFatherSetObj.GetComponentsInChildren<AImove>();//AI身上搜索获取AImove脚本
			foreach (AImove aimove in aiMoveObj)
			{
				aimove.jingshi();//方法调用
			}
			enemyManager.enemymanager.initialJennifer();//方法调用
			ijingdong = 1;
		}		
	}
	/// <summary>
	/// Adds this session's gold to the saved total and overwrites the saved armor. Calling it twice
	/// adds the gold twice.
	/// </summary>
	public void savegame()
    {
        int savedGold = PlayerPrefs.GetInt("gold");//获取当前金币
        savedGold += gold;
        PlayerPrefs.SetInt("gold", savedGold);//增加之后保存
        PlayerPrefs.SetInt("armor", armor);//玩家信息的保存
	}
}
