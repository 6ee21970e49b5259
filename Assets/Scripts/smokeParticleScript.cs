/*
 * Raises a legacy particle emitter's emission by one step every half second and turns emission off
 * once emitStopTime is reached. On Start it reparents its parent under the "smokeParent" object.
 */
using UnityEngine;

public class smokeParticleScript : MonoBehaviour {
	public float incrementTime=0.5f;
	public float emitStopTime=15;
	public Transform smokeParent;
	
	void Awake () {
		smokeParent=GameObject.Find("smokeParent").transform;
		particleEmitter.minEmission=0;
		particleEmitter.minEmission=0;
		// Turns the duration into an absolute time: 15 at Time.time 3 becomes 18.
		emitStopTime=(Time.time + emitStopTime);
	}
	
	void Start () {
		this.transform.parent.transform.parent=smokeParent;	
	}
	
	void Update () {
		if(Time.time>=incrementTime && particleEmitter.minEmission<=15){
			particleEmitter.minEmission=(particleEmitter.minEmission+1);
		}
		if(Time.time>=incrementTime && particleEmitter.minEmission<=20){
			particleEmitter.maxEmission=(particleEmitter.maxEmission+1);
			incrementTime=(Time.time+0.5f);
		}
	
		if(Time.time>=emitStopTime){
			particleEmitter.emit =false;
		}
	}
}
