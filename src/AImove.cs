/*
 * Places a character at its spawn or path points, sets f_wuqispeel from the saved difficulty, and
 * each frame until the level is won lets an ai0 character start its crouch animation at a random
 * speed. The dongzuob field acts as a one-shot latch shared with PathFind: aiMove fires only while
 * it is 0 and then sets it to 1. jingshi and the M key clear it again, so the next frame replays
 * the animation. getpoint must fill point before the firstPoint methods index it.
 */
using UnityEngine;
using System.Collections.Generic;


public class AImove : MonoBehaviour {
	public aiMoveState aimoveState;
	public float f_wuqispeel;
	public int specialPoint;
	public Transform pointObj;
	public Transform[] point;
	public string pointName;

	public int aimoveStateOneAction;
	public int dongzuob;
	public float moveSpeed;
	public List<float> list_float;
	public string strMotion;
	public int headDirectionAnim;
	public float hostageFootstep;
	void Start () 
	{
		wuqispeel();
	}


	public void wuqispeel(){
		
		// Difficulty 0 gives 6, 1 gives 4 and 2 gives 2, and any other value leaves the field
		// unchanged; GetInt returns 0 for a missing key, so an unset difficulty gets 6.
		if (PlayerPrefs.GetInt("leveldifficulty") == 0) {
			f_wuqispeel = 6;
		}else if (PlayerPrefs.GetInt("leveldifficulty") == 1){
			f_wuqispeel = 4;
		}else if(PlayerPrefs.GetInt("leveldifficulty") == 2) {
			f_wuqispeel = 2;
		}
	}
	public void initialAImove(){
		transform.position = pointObj.position;
		transform.rotation = pointObj.rotation;
		
	}
	public void firstPoint(){
		transform.position = point[0].position;
		transform.rotation = point[0].rotation;
	}

	public void firstPoint1(){
		transform.position = point[1].position;
		transform.rotation = point[1].rotation;
	}

	public void firstPoint2(){
		transform.position = point[2].position;
		transform.rotation = point[2].rotation;
	}
	public void getpoint(){
		// The array is sized by child count and filled by name, so the children must be named
		// pointName followed by 0 to n-1; a missing name leaves a null slot.
		point = new Transform[pointObj.childCount];
		for (int i = 0; i < pointObj.childCount; i++) 
		{
			point[i] = pointObj.FindChild (pointName+i);
		}

	}
	// Update is called once per frame
	void Update () 
	{
		if (gameManager.gamemanager.gamestate != gameState.gameWin) {
						aiMove ();
				}

	}

	public void aiMove(){
		if (aimoveState == aiMoveState.ai0 && dongzuob == 0) {
			// The int Random.Range excludes its upper bound, so natural is 0 to 4 and each speed
			// is equally likely; for example, 4 plays the crouch at 1.8x.
			int natural = Random.Range(0,5);
			float f_natural = 1;
			if(natural == 0){
				f_natural = 1.2f;
			}else if(natural == 1){
				f_natural = 1.5f;
			}else if(natural == 2){
				f_natural = 0.8f;
			}else if(natural == 3){
				f_natural = 1;
			}else if(natural == 4){
				f_natural = 1.8f;
			}
			gameObject.transform.FindChild("man1").GetComponent<Animation>()["dun"].speed = f_natural;
			movementManager.movementmanager.movementPlay(gameObject,"dun");

			strMotion = "dun";
			dongzuob = 1;

		}

	}

	void OnGUI()
	{
		if(Input.GetKeyDown(KeyCode.M))
		{
			playerManager.playermanager.ijingdong = 1;
			playerManager.playermanager.startleEnemy = 1;
			aimoveStateOneAction = 0;
			dongzuob = 0;
			enemyManager.enemymanager.initialJennifer();
			
		}
	}

	//让敌人吓一跳
	public void jingshi(){
		playerManager.playermanager.startleEnemy = 1;
		aimoveStateOneAction = 0;
		dongzuob = 0;
		enemyManager.enemymanager.initialJennifer ();
	}
}
