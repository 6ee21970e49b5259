/*
 * Removes its object 15 seconds after Awake.
 */
using UnityEngine;

[System.Serializable]
public class destroyParticle:MonoBehaviour{
	
	
	
	public virtual void Awake () {
		Destroy(gameObject,15);
	}
}
