/*
 * Attaches a fire effect named tankFire to a wreck at a fixed local offset. It stops the fire's
 * emission after 5 seconds and removes the wreck after 10.
 */
using UnityEngine;

[System.Serializable]
public class destroyedRemove:MonoBehaviour{
	public Transform Fire;
	
	public float sTime;
	
	
	public virtual void Start () {
		Transform instanceFire=(Transform)Instantiate(Fire,transform.position,transform.rotation);
		instanceFire.name="tankFire";
		instanceFire.parent=gameObject.transform;
		instanceFire.localPosition=new Vector3(-0.00818349f,0.3447754f,-0.03005592f);
		
		Destroy(gameObject,10);
		sTime=Time.time+5f;
	}
	public virtual void Update () {
		// The fire is found by the name set in Start on every frame after 5 seconds; renaming the
		// instance breaks this lookup.
		if(!(Time.time<=sTime)) transform.FindChild("tankFire").particleEmitter.emit=false;
	}
}
