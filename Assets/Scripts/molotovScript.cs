/*
 * Thrown bottle that ignores collisions with the colliderCube launcher on every physics step. On
 * its first other contact it spawns molotovFire at its position as a child of the hit object, then
 * removes itself.
 */
using UnityEngine;

[System.Serializable]
public class molotovScript : MonoBehaviour{

	public Transform launcher;
	public Transform molotovFire;


	public void Start () {
		launcher = GameObject.Find("colliderCube").transform;
		
	}

	public void FixedUpdate  () {
		Physics.IgnoreCollision(launcher.collider , gameObject.collider);	
			
	}

	public void OnCollisionEnter(Collision e){
		Transform molo = Instantiate(molotovFire, transform.position, Quaternion.identity) as Transform;
		
		molo.parent = e.gameObject.transform;
		Destroy(gameObject);
	}
}
