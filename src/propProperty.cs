/*
 * Spins a pickup 2 degrees per frame; when shot, it adds 20 player blood or subtracts 10 from the
 * game timer.
 */
using UnityEngine;

public class propProperty : MonoBehaviour {

    public propProperty()
    {

    }
	void Start () {
		
	}
	
	void Update () {
        propDonghua();
	}
	public void addBlood()//增加血量
	{
		playerManager.playermanager.blood += 20;
	}
	public void addTime()//减少时间
	{
		gameManager.gamemanager.timeAlgorithmNamber -= 10;
	}
	public void propDonghua()//动画
	{
		gameObject.transform.Rotate(0,2,0);
	}
}
