/*
 * Spins its object 0.3 degrees about the up axis each frame, so the speed depends on the frame
 * rate.
 */
using UnityEngine;

[System.Serializable]
public class rotatePanther:MonoBehaviour{
	
	
	public virtual void Start () {
		
	}
	public virtual void Update () {
		
				
		transform.Rotate(Vector3.up*.3f);
		
		
		
		
	}
}
