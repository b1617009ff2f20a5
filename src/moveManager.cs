/*
 * Collects named child Transforms for the level stored in PlayerPrefs "level". Levels 0 and 2 use
 * area 0, and levels 1 and 3 use area 1. initialMonsterPoint first fills lpObj with "lp" children,
 * then obj with "monster" children, and finally appends that area's "mp" children to
 * cMonsterPoint. iMonsterPoint keeps that last step from running more than once.
 */
using UnityEngine;
using System.Collections.Generic;

public class moveManager : MonoBehaviour {
	public static moveManager movemanager;
	public Transform[] levelobj;
	public Transform[] lpObj;
	public string pointName = "lp";
	public int iMonsterPoint; 
	public List<Transform> adGetLevelPoint = new List<Transform>();
	public List<Transform> cMonsterPoint = new List<Transform>();
	public GameObject monsterPointObj;
	public Transform[] obj;
	// Use this for initialization
	void Start () {
		// Other scripts reach this through the static field, which stays null until Start has run.
		movemanager = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void getLevelPoint(){
		// GetInt returns 0 when the key is missing, so level 0 is used. Levels outside 0–3 leave
		// lpObj unchanged.
		if (PlayerPrefs.GetInt("level")==0) {
			repeatGetLevelPoint(0);
		}else if(PlayerPrefs.GetInt("level")==1){
			repeatGetLevelPoint(1);
		}else if(PlayerPrefs.GetInt("level")==2){
			repeatGetLevelPoint(0);
		}else if(PlayerPrefs.GetInt("level")==3){
			repeatGetLevelPoint(1);
		}
	}

	public void repeatGetLevelPoint(int area){
		lpObj = new Transform[levelobj[area].childCount];
		for (int i=0; i<levelobj[area].childCount; i++) {
			// Looks children up by name, for example "lp0", "lp1" and so on. A missing name leaves
			// a null entry in the array.
			lpObj[i] = levelobj[area].FindChild(pointName+i);
		}
	}

	public void initialMonsterPoint(){
		getLevelPoint ();
		// Must run before getLevelMonsterPoint, because monsterPoint indexes obj.
		getMonsterPoint ();
		getLevelMonsterPoint ();
	}

	void getMonsterPoint(){
		obj =new Transform[monsterPointObj.transform.childCount];
		for (int i=0; i<monsterPointObj.transform.childCount; i++) {
			obj[i] = monsterPointObj.transform.FindChild("monster"+i);
		}
	}


	public void getLevelMonsterPoint(){
		if (PlayerPrefs.GetInt("level")==0) {
			if(iMonsterPoint == 0){
				monsterPoint(0);
			}
		}else if(PlayerPrefs.GetInt("level")==1){
			if(iMonsterPoint == 0){
				monsterPoint(1);
			}
		}else if(PlayerPrefs.GetInt("level")==2){
			if(iMonsterPoint == 0){
				monsterPoint(0);
			}
		}else if(PlayerPrefs.GetInt("level")==3){	
			if(iMonsterPoint == 0){
				monsterPoint(1);
			}
		}
	}

	public void monsterPoint(int area){
		for (int i=0; i<obj[area].transform.childCount; i++) {
			cMonsterPoint.Add(obj[area].transform.FindChild("mp"+i));
		}
		// Set to 1 so later calls add nothing. cMonsterPoint is never cleared in this class.
		iMonsterPoint = 1;
	}
}
