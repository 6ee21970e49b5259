/*
 * Removes its object 2.5 seconds after start; Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class DestroyDestroyed:MonoBehaviour{
	
	
	public virtual void Start () {
		Destroy(gameObject,2.5f);
	}
	public virtual void Update () {
		
	}
}
