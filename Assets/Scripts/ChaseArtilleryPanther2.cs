/*
 * Drives an enemy tank that, at start, turns its turret and lives indicator toward the player's
 * gun. Each frame it updates the lives texture, reports its own destruction to the artillery
 * script, and fires shells at the player on a timer. Shell hits in OnCollisionEnter lower lives,
 * and Update reads the new value on the next frame. rayHit is reset at the top of every Update, so
 * its value only reflects the current frame. calculateSmoke can overwrite it with "smoke", which
 * delays the next shot.
 */
using UnityEngine;

[System.Serializable]
public class ChaseArtilleryPanther2:MonoBehaviour{
	public Transform ATGun;
	public Transform Shaft;
	public float speed=10f;
	public int lives=4;
	public Texture[] live;
	public Transform flames;
	public Transform top;
	public int alterWP;
	
	public Rigidbody enemyBullet;
	public Transform enemyFirePosition;
	public float startFire;
	public float fireInterval=5f;
	public int fireSpeed=200;
	public GameObject livesObject;
	public Transform fireParticles; 
	public string rayHit="none";
	public int wayPoint;
	public float maxSpeed=20f;
	public Transform smokeParent;
	
	public Transform destroyedPrefab;
	
	public virtual void Start () {	
		// ATGun is the object named "position", and Shaft is its parent; Shaft must carry the
		// artillery component that Update reads when lives reach zero.
		ATGun=(GameObject.Find("position")).transform;
		Shaft=(ATGun.parent).transform;
		smokeParent=GameObject.Find("smokeParent").transform;
		
		livesObject=transform.Find("lives").gameObject;
		livesObject.transform.LookAt(ATGun.transform);
		
		
		// Clearing the x and then the z component of the local rotation keeps the indicator facing
		// the gun without tilting toward it.
		Quaternion livesRotation=livesObject.transform.localRotation;
		livesRotation.x=0;
		livesObject.transform.localRotation=livesRotation;
		
		livesRotation=livesObject.transform.localRotation;
		livesRotation.z=0;
		livesObject.transform.localRotation=livesRotation;
		
		top.transform.LookAt(ATGun.transform);
		
		// After LookAt, the turret copies the hull's local x and z rotation components, so it aims
		// at the gun but keeps the hull's tilt.
		Quaternion topRotation=top.transform.localRotation;
		topRotation.x=transform.localRotation.x;
		top.transform.localRotation=topRotation;
		
		topRotation=top.transform.localRotation;
		topRotation.z=transform.localRotation.z;
		top.transform.localRotation=topRotation;
	}
	public virtual void Update () {
		rayHit="none";
		
		// At 4 lives the texture set in the inspector stays; 3, 2 and 1 map to live[2], live[1]
		// and live[0], so the array needs at least three entries.
		switch (lives) {
			
			case 3:{
				livesObject.renderer.material.SetTexture("_MainTex",live[2]);}
			break;
			case 2:{
				livesObject.renderer.material.SetTexture("_MainTex",live[1]);}
			break;
			case 1:{
				livesObject.renderer.material.SetTexture("_MainTex",live[0]);}
			break;
			case 0:{
				// The kill is counted in slot 1 of both objectsDemolished and doubleHit before the
				// scores are recalculated and shown.
				artillery tanksDestroyed=(artillery)Shaft.GetComponent(typeof(artillery));
				tanksDestroyed.objectsDemolished[1]++;
				tanksDestroyed.doubleHit[1]++;
				tanksDestroyed.calculateFirePower(0);
				tanksDestroyed.displayScores();
				
				// Destroy takes effect at the end of the frame, so transform can still be read to
				// place the wreck 0.1 units higher, and the rest of this Update still runs.
				Destroy(gameObject);
				Vector3 temp2=transform.position;
				temp2.y+=.1f;
				Instantiate(destroyedPrefab,temp2,transform.rotation);
				}
				break;
				default:{}
				break;
		}
		
		RaycastHit hitInfo = new RaycastHit();
		
		// Looks only 60 units ahead along the hull for other enemy tanks.
		if(Physics.Raycast (transform.position,transform.forward,out hitInfo,60)){
			
		if(	hitInfo.collider.tag=="panther" ||hitInfo.collider.tag=="enemy"||hitInfo.collider.tag=="tiger")
				rayHit="hit";
		}
		
		calculateSmoke();
		// A shot needs the muzzle ray, up to 400 units long, to hit the Player-tagged object; the
		// next shot is then fireInterval seconds later (5 by default).
		if(startFire<=Time.time){
			
			if((Physics.Raycast(enemyFirePosition.position,enemyFirePosition.transform.forward,out hitInfo,400))&&hitInfo.collider.gameObject.tag=="Player"){
		    Rigidbody instanceBullet=(Rigidbody)Instantiate(enemyBullet,enemyFirePosition.position,enemyFirePosition.rotation);
			instanceBullet.velocity=enemyFirePosition.TransformDirection(Vector3.forward*fireSpeed);
			startFire=Time.time+fireInterval;
			Transform instanceFire=(Transform)Instantiate(fireParticles,enemyFirePosition.position,enemyFirePosition.rotation);
			instanceFire.parent=enemyFirePosition;
				
			}
			
			// Smoke ahead pushes the timer 15 seconds out, overriding fireInterval even if a shot
			// was just fired.
			if(rayHit=="smoke")
				startFire=Time.time+15;
		}
	}
	public virtual void OnCollisionEnter(Collision e){
		if(e.gameObject.tag=="artishell"){
			// Lives stop at zero, but the flames and the removal of the shell still happen on
			// every artishell hit.
			if(lives > 0) lives-=1;
				// Flames go at the first contact point, with their up axis along the surface
				// normal, and are parented to the tank so they move with it.
				ContactPoint contact = e.contacts[0];
			    Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
                Vector3 point = contact.point;
			Transform instanceFire=(Transform)Instantiate(flames,point,rotation);
			instanceFire.parent=transform;
			Destroy(e.gameObject);
			}
		
	}
	public virtual void calculateSmoke(){
		// A cloud counts as smoke when, measured flat on the ground plane, it lies in front of the
		// hull (positive dot product) within 22 units. For example, a cloud 10 units ahead and 5
		// to the side is about 11.2 away and sets "smoke".
		if(smokeParent.transform.childCount>0){
		foreach( Transform child in smokeParent){
				Vector3 directToCloud=(child.transform.position-transform.position);
				directToCloud.y=0;
				Vector3 forward=transform.TransformDirection(Vector3.forward);
				if(!(Vector3.Dot(forward,directToCloud)<=0)&&!(directToCloud.magnitude>22))
						rayHit="smoke";
		}
		}
	}
}
