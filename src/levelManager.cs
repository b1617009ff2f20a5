using UnityEngine;

public class levelManager : MonoBehaviour {
	public GameObject[] levelp;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
