/*
 * Each frame turns this object to face the active camera: the main camera while the scope is
 * closed and the secondary camera while it is open; in any other state it keeps its last facing.
 */
using UnityEngine;

public class xuetiao : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		xuetiaolook();
	}
	public void xuetiaolook(){
		if(gameManager.gamemanager.gamestate==gameState.sniperModeClose){
			//周围不在缩放状态
			gameObject.transform.LookAt(cameraManager.cameramanager.mianCamera.transform.position);
		}else if(gameManager.gamemanager.gamestate==gameState.sniperModeOpen){
			//周围在缩放状态
			gameObject.transform.LookAt(cameraManager.cameramanager.secondaryCamera.transform.position);
		}
		

	}
}
