/*
 * Toggles the attached light each time a countdown of time seconds runs out.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Light))]
public class WFX_LightFlicker : MonoBehaviour
{
	public float time = 0.05f;
	
	private float timer;
	
	
	void Start()
	{
		timer = time;
		StartCoroutine("Flicker");
	}
	
	IEnumerator Flicker ()
	{
		while(true)
		{
		    light.enabled = !light.enabled;
			
			// Waits at least one frame per toggle, even when time is 0 or less.
			do {
				timer -= Time.deltaTime;
				yield return null;
			} while (timer > 0);
			
			timer = time;
		}
	}
}
