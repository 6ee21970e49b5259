/*
 * Puts a random one of the first four clips on the AudioSource and removes the object after that
 * clip's length; the array needs at least four clips.
 */
using UnityEngine;

[System.Serializable]
public class explosionAmb2:MonoBehaviour{
	public AudioClip[] explosion;
	
	
	public virtual void Start () {
		
		int randExplosion=Random.Range(0,4);
		audio.clip=explosion[randExplosion];
		Destroy(gameObject,audio.clip.length);
	}
}
