/*
 * Counts the colliders inside one steering trigger and keeps the parent PathFind's
 * direction[DirectI] true until the last one leaves.
 */
using UnityEngine;

public class PathFindCheck : MonoBehaviour {
	private int num;
	public int DirectI ;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnTriggerEnter(Collider other){
		num++;
		transform.parent.gameObject.GetComponent<PathFind> ().direction[DirectI] = true;
	}
	
	
	void OnTriggerExit(Collider other){
		num--;
		if (num == 0) {
			transform.parent.gameObject.GetComponent<PathFind> ().direction[DirectI] = false;
		}
	}
}
