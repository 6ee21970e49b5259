/*
 * Shows a burning wreck: a "tankFire" effect is attached at a fixed offset, its emitter stops
 * after 3.2 seconds, and the whole object is destroyed after 6 seconds, giving the particles time
 * to fade.
 */
using UnityEngine;

[System.Serializable]
public class truckRemove : MonoBehaviour
{
	public Transform Fire;
	public float sTime;
	
	public virtual void Start ()
	{
		Transform tankFire = (Transform)Instantiate(Fire,transform.position,transform.rotation);
		tankFire.name = "tankFire";
		tankFire.parent = gameObject.transform;
		tankFire.localPosition = new Vector3(-0.008183490f,0.3447754f,-0.03005592f);
		
		Destroy(gameObject,6);
		sTime = Time.time + 3.2f;
	}
	
	public virtual void Update ()
	{
		if(Time.time > sTime){
			transform.FindChild("tankFire").particleEmitter.emit = false;
		}
	}
}
