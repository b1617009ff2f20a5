using UnityEngine;
using System.Collections;

public class uiheadshot : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine ("donghuaAndshanchu");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public IEnumerator donghuaAndshanchu(){
		TweenScale.Begin (this.gameObject, 0.3f, new Vector3 (1f, 1f, 1f));
		yield return new WaitForSeconds(0.8f);
		TweenScale.Begin (this.gameObject, 0.3f, new Vector3 (0.1f, 0.1f, 0.1f));
		yield return new WaitForSeconds(0.4f);
		Object.Destroy (this.gameObject);
	}
}
