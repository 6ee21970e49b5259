/*
 * Schedules removal of its own game object three seconds after Start runs.
 */
using UnityEngine;

[System.Serializable]
public class destroyRating : MonoBehaviour{

	public void Start () {
		
		Destroy(gameObject, 3);
		
	}
	
}
