/*
 * A bullet that removes itself after 2 seconds, or on its first collision, where it spawns both
 * explosion prefabs at the contact point.
 */
using UnityEngine;

[System.Serializable]
public class enemyBullet:MonoBehaviour{
	public Transform[] explosions=new Transform[2];
	
	
	public virtual void Start () {
		
	}
	public virtual void Awake () {
		Destroy(gameObject,2);
	}
	public virtual void OnCollisionEnter(Collision e){
		
		// Hitting the Player costs one artillery hit point on shaftMain's artillery script and
		// refreshes the lives display.
		if(e.gameObject.tag=="Player"){
			
				artillery scripts=(artillery)GameObject.Find("shaftMain").GetComponent(typeof(artillery));
			
				scripts.artiHits-=1;
				scripts.livesDisplay();
			
		}
		
		Vector3 exp=e.contacts[0].point;
		Instantiate(explosions[0],exp,Quaternion.identity);
		Instantiate(explosions[1],exp,Quaternion.identity);
		Destroy(gameObject);
	}
}
