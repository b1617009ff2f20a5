using UnityEngine;

public class movementManager : MonoBehaviour {
	public static movementManager movementmanager;
	// Use this for initialization
	void Start () {
		movementmanager = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void movementPlay(GameObject obj, string str){
		obj.transform.FindChild ("man1").GetComponent<Animation>().Play(str);
	}
}
