/*
 * On its first collision the projectile spawns firePrefab at the contact point and removes itself.
 * A Player hit costs two artillery hit points, twice an enemy bullet's cost.
 */
using UnityEngine;

[System.Serializable]
public class rpgDestroy:MonoBehaviour{
	public Transform projectileParticle;
	public Transform firePrefab;
	
	
	public virtual void Start () {
		projectileParticle=transform.FindChild("fire");
	}
	public virtual void Update () {
		
	}
	public virtual void OnCollisionEnter(Collision e){
		
		if(e.gameObject.tag=="Player"){
			
				artillery scripts=(artillery)GameObject.Find("shaftMain").GetComponent(typeof(artillery));
			
				scripts.artiHits-=2;
				scripts.livesDisplay();
			
		}
		
		ContactPoint contact=e.contacts[0];
		Instantiate(firePrefab,contact.point,Quaternion.identity);
		// Moving the "fire" child under "particles" and stopping its emission lets the trail fade
		// out instead of being destroyed with the projectile.
		projectileParticle.parent=(GameObject.Find("particles")).transform;
		projectileParticle.particleEmitter.emit=false;
		Destroy(gameObject);
		
	}
}
