/*
 * Lets a particle effect emit for 12 seconds, then removes the whole object 25 seconds after
 * start.
 */
using UnityEngine;

[System.Serializable]
public class DestroyBunkerFire:MonoBehaviour{
	public float time;
	
	public virtual void Start () {
		Destroy(gameObject,25);
		time=Time.time+12;
	}
	public virtual void Update () {
		if(!(Time.time<time)) particleEmitter.emit=false;
	}
}
