/*
 * Counts delay down every frame and destroys the object once it falls below zero.
 */
using UnityEngine;

public class WFX_Demo_DeleteAfterDelay : MonoBehaviour
{
	public float delay = 1f;
	
	void Update ()
	{
		delay -= Time.deltaTime;
		if(delay < 0)
			GameObject.Destroy(this.gameObject);
	}
}
