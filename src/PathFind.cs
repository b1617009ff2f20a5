/*
 * Steers an ai1 zombie toward the nearest live ai0 character and switches it from running to
 * attacking. findRenZhi scans the scene for ai0 characters and picks the closest one. Each frame
 * until the level is won, renZhiPathFind either moves toward that target or, once it is gone or
 * dead, searches again and resets the attack state. Three child triggers set front, left and right
 * flags, which ChangeDirection turns into a heading. On AImove, aimoveStateOneAction 0 means chase
 * and 1 means attack.
 */
using UnityEngine;
using System.Collections;
public class PathFind : MonoBehaviour {
	public Transform[] nextPoint;
	
	Quaternion RotateTemp;
	GameObject[] GameObjects;
	ArrayList renZhi;
	public GameObject left;
	public GameObject right;
	public GameObject front;
	public MoveTypeEnum moveType;
	bool isAttack;
	/// <summary>
	/// Index 0 is front, 1 is left and 2 is right; true means that trigger is touching something.
	/// </summary>
	public bool [] direction = new bool[3];
	public GameObject target;
	void Start () 
	{
	
	}
	public void findRenZhi(){
		renZhi = new ArrayList ();
		GameObjects = FindObjectsOfType (typeof(GameObject))as GameObject[];
		foreach (GameObject obj in GameObjects) {
			if(obj.GetComponent<AImove> () && obj.GetComponent<AImove> ().aimoveState == aiMoveState.ai0){
				renZhi.Add(obj);
			}
		}
		findCloseRenZhi();
	}

	private void findCloseRenZhi(){
		// The search starts from the first candidate and takes only a strictly closer one, so a
		// tie keeps the earlier entry.
		if (renZhi.Count > 0) {
			target = renZhi[0] as GameObject ;		
		}
		for (int i = 0; i < renZhi.Count; i++) {
			GameObject item = renZhi[i] as GameObject ;
			float tempDistance = Vector3.Distance(item.transform.position,transform.position);
			float distance = Vector3.Distance(target.transform.position,transform.position);
			if(tempDistance < distance){
				target = item;
			}
		}
	}
	// Update is called once per frame
	void Update () 
	{
		if (gameManager.gamemanager.gamestate != gameState.gameWin) {
						renZhiPathFind ();
				}
	}
	
	private void renZhiPathFind (){
		if (target != null && !target.GetComponent<AIblood>().isDead) {
			if(!isAttack){
				ChangeDirection ();
				switch(moveType){
				case MoveTypeEnum.Fornt:
					RotateTemp = Quaternion.LookRotation (target.transform.position - transform.position);
					// Only the yaw of the look rotation is used, so the zombie turns on the ground
					// plane; Slerp by deltaTime*2 turns it gradually instead of snapping.
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (0, RotateTemp.eulerAngles.y, 0), Time.deltaTime * 2);
					transform.Translate (Vector3.forward * gameObject.GetComponent<AImove> ().moveSpeed * Time.deltaTime);
					break;
				case MoveTypeEnum.LeftFront:
					
					RotateTemp = Quaternion.LookRotation (left.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (0, RotateTemp.eulerAngles.y, 0), Time.deltaTime * 2);
					transform.Translate (Vector3.forward * gameObject.GetComponent<AImove> ().moveSpeed * Time.deltaTime);
					break;
				case MoveTypeEnum.RightFornt:
					RotateTemp = Quaternion.LookRotation (right.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (0, RotateTemp.eulerAngles.y, 0), Time.deltaTime * 2);
					transform.Translate (Vector3.forward * gameObject.GetComponent<AImove> ().moveSpeed * Time.deltaTime);
					break;
				case MoveTypeEnum.Stop:
					RotateTemp = Quaternion.LookRotation (target.transform.position - transform.position);
					// When stopped the zombie only turns, five times faster than while walking, so
					// it keeps facing the target.
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (0, RotateTemp.eulerAngles.y, 0), Time.deltaTime * 10);
					break;
				}
			}
			startOneAction();
		} else {
			findRenZhi();
			isAttack = false;
			gameObject.GetComponent<AImove>().aimoveStateOneAction = 0;

		}		
	}

	public void setActive(){
		if (target != null) {
			// Re-aims at the target every 3 seconds, starting at once, until the component is
			// disabled.
			InvokeRepeating("resetDirection",0, 3);		
		}
	}
	void OnDisable(){
		CancelInvoke ("resetDirection");
	}
	private void resetDirection(){
		if (target) {
			RotateTemp = Quaternion.LookRotation (target.transform.position - transform.position);
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (0, RotateTemp.eulerAngles.y, 0), Time.deltaTime * 2);	
		}
	}
	private void ChangeDirection(){
		if (isAttack || gameObject.GetComponent<AImove>().aimoveStateOneAction != 0) {
			moveType = MoveTypeEnum.Stop;
			return;
		}
		// Front is preferred when clear, then left, then right; with all three blocked the zombie
		// stands still.
		if (!direction[0]) {
			moveType = MoveTypeEnum.Fornt;
		}else if(!direction[1]){
			moveType = MoveTypeEnum.LeftFront;
		}else if(!direction[2]){
			moveType = MoveTypeEnum.RightFornt;
		}else{
			moveType = MoveTypeEnum.Stop;
		}
		
	}
	private void startOneAction(){
		if (!isAttack && gameObject.GetComponent<AImove>().aimoveStateOneAction == 0) {
			// Within 5 units the state flips to attack; farther away it plays the run animation
			// and sets dongzuob to 1.
			if(Vector3.Distance(transform.position,target.transform.position) < 5){
				gameObject.GetComponent<AImove>().aimoveStateOneAction = 1;
				isAttack = true;
			}else{
				isAttack = false;
				movementManager.movementmanager.movementPlay(gameObject,"run");
				gameObject.GetComponent<AImove>().strMotion = "run";
				gameObject.GetComponent<AImove>().dongzuob = 1;
			}
		}else if(moveType != MoveTypeEnum.Stop && gameObject.GetComponent<AImove>().aimoveStateOneAction == 1){
			movementManager.movementmanager.movementPlay(gameObject,"attack1");
			gameObject.GetComponent<AImove>().strMotion = "attack1";
			gameObject.GetComponent<AImove>().dongzuob = 0;

			
		}
		
	}
}
