/*
 * Empty Start and Update; this component adds no behavior to its object.
 */
using UnityEngine;

[System.Serializable]
public class rpgLaunch:MonoBehaviour{
	
	
	public virtual void Start () {
		
	}
	public virtual void Update () {
		
	}
}
