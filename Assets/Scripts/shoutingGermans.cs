/*
 * Plays shoutClips[0] or [1] at random, because integer Random.Range excludes 2, then destroys its
 * object once playback stops.
 */
using UnityEngine;

public class shoutingGermans : MonoBehaviour {

	public AudioClip[] shoutClips=new AudioClip[2];
	
	void Start () {

		audio.clip=shoutClips[Random.Range(0,2)];
		audio.Play();
	}
	
	void Update () {
		if(!audio.isPlaying){
			Destroy(this.gameObject);
		}	
	}
}
