/*
 * Gathers the children of the first lvevlBlindage entry, named quyu0 to quyuN-1, into
 * getLvevlBlindagePoint; a missing name leaves a null slot.
 */
using UnityEngine;

public class blindage : MonoBehaviour {
	public GameObject[] lvevlBlindage;
	public Transform[] getLvevlBlindagePoint;
	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}

	//人质移动的跟踪点
	public void getPoint(){
		getLvevlBlindagePoint = new Transform[lvevlBlindage[0].transform.childCount];
		for (int i = 0; i < lvevlBlindage[0].transform.childCount; i++) 
		{
			getLvevlBlindagePoint[i] = lvevlBlindage[0].transform.FindChild("quyu" + i);
		}
	}
}
