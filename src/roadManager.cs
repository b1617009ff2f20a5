/*
 * Component whose constructor, Start and Update contain no code.
 */
using UnityEngine;

public class roadManager : MonoBehaviour {

    public roadManager()
    {

    }
	
	void Start () {
		
	}
	
	void Update () {
		
	}
}
