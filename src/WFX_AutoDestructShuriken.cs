/*
 * From each enable, checks every half second whether the particle system, children included, is
 * still alive; once it is not, the object is deactivated if OnlyDeactivate is set or destroyed
 * otherwise, and checking stops.
 */
using UnityEngine;
using System.Collections;

//NOTE: this script needs to be attached to the root object of a particle system with the particle system component
[RequireComponent(typeof(ParticleSystem))]
public class WFX_AutoDestructShuriken : MonoBehaviour
{
	public bool OnlyDeactivate;
	
	void OnEnable()
	{
		StartCoroutine("CheckIfAlive");
	}
	
	IEnumerator CheckIfAlive ()
	{
		while(true) {
			yield return new WaitForSeconds(0.5f);
			if(!particleSystem.IsAlive(true)) {
				if(OnlyDeactivate) {
					this.gameObject.SetActive(false);
				}
				else
					GameObject.Destroy(this.gameObject);
				break;
			}
		}
	}
	 
}
