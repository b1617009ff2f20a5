/*
 * Checks every contact point during an ongoing collision for a collider whose name contains
 * zombies.
 */
using UnityEngine;

public class findthehostage : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionStay(Collision collision){
		foreach (ContactPoint contact in collision.contacts) {
			string otherObject = contact.otherCollider.name;
			if(otherObject.IndexOf("zombies") != -1){
				
			}
		}
	}


}
