/*
 * Resolves one enemy shot at the player, but only while play is running: a 1-in-aiattackrandom
 * roll decides a hit, which plays a sound, shakes the camera and deals aiattack damage.
 */
using UnityEngine;

public class AIshoot : MonoBehaviour {
	float attackIntervalDeltaTime;
	public float attackIntervalTime;
	public GameObject[] weizhi;
	void Start () 
	{
	
	}
	
	void Update () 
	{
		attackIntervalDeltaTime += Time.deltaTime;
		if (attackIntervalDeltaTime > attackIntervalTime) {
			attackIntervalDeltaTime = 0;
			aishoot ();
		}
	}

	public void aishoot(){

		if(gameManager.gamemanager.gamestate != gameState.gameOver && gameManager.gamemanager.gamestate != gameState.gamePause && gameManager.gamemanager.gamestate != gameState.gameWin){
				
			int showNum = Random.Range(0,gameManager.gamemanager.aiattackrandom);
			
			if(showNum == 0){
				
				
				musicManager.musicmanager.aisheji();
				SC_shakeCamera.scShakeCamera.shakeCamera();
				// Armour absorbs damage first and the overflow passes to health; for example,
				// armour 3 and attack 5 leave armour at -2, so health drops by 2 and armour is
				// reset to 0.
				if(playerManager.playermanager.armor > 0){
					playerManager.playermanager.armor -= gameManager.gamemanager.aiattack;
					if(playerManager.playermanager.armor <0){
						playerManager.playermanager.blood += playerManager.playermanager.armor;
						playerManager.playermanager.armor = 0;
					}
				}else if(playerManager.playermanager.blood > 0){
					playerManager.playermanager.blood -= gameManager.gamemanager.aiattack;
					
				}else{
					playerManager.playermanager.blood = 0;
				}

				
			}
			
		}
		
		
	}
}
