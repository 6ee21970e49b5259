/*
 * Dropped charge that spins as it falls and on impact damages everything within 25 units. Tanks
 * and buildings are destroyed outright, bunkers lose 4 and the player's gun loses 2 hits. Start
 * caches the group objects whose children are scanned, OnCollisionEnter applies the damage, spawns
 * two effects and removes the charge, and FixedUpdate drives the fall.
 */
using UnityEngine;

[System.Serializable]
public class paraInstance : MonoBehaviour{

	/// <summary>
	/// Slots are 0 Tigers, 1 Panthers, 2 Bunkers, 3 Buildings and 4 shaftMain. A group not found in
	/// the scene stays null, and its check on impact is skipped.
	/// </summary>
	public GameObject[] rangeDestroy = new GameObject[5];
	public Transform[] au = new Transform[2];
	public float force;


	public void Start () {
		if(GameObject.Find("Tigers"))
		rangeDestroy[0] = GameObject.Find("Tigers");
		if(GameObject.Find("Panthers"))
		rangeDestroy[1] = GameObject.Find("Panthers");
		if(GameObject.Find("Bunkers"))
		rangeDestroy[2] = GameObject.Find("Bunkers");
		if(GameObject.Find("Buildings"))
		rangeDestroy[3] = GameObject.Find("Buildings");
		
		rangeDestroy[4] = GameObject.Find("shaftMain");
		
	}

	public void Update () {
		// Spins 0.1 degree per frame about the up axis, so the turn rate depends on frame rate.
		transform.Rotate(Vector3.up * 0.1f);
		
	}

	public void OnCollisionEnter(Collision e){
		if(rangeDestroy[0] != null ){
			if(rangeDestroy[0].transform.childCount > 0){
				
				// Iterating a Transform visits only its direct children, so units nested deeper
				// under Tigers are not checked.
				foreach(Transform tigers in rangeDestroy[0].transform){
					
					// Only distances above 25 are skipped, so a tank exactly 25 units away is
					// still destroyed.
					if(Vector3.Distance(transform.position, tigers.transform.position) > 25)
						continue;
	
					if(tigers.gameObject.GetComponent<ChaseArtillery>()){
						ChaseArtillery tiger = tigers.GetComponent<ChaseArtillery>();
						
						tiger.lives = 0;		
					}
				}

			}
		}
		
		if(rangeDestroy[1] != null ){
			if(rangeDestroy[1].transform.childCount > 0){
				
				foreach(Transform panthers in rangeDestroy[1].transform){
					var distance_p = Vector3.Distance(transform.position, panthers.transform.position);
					
					if(distance_p > 25)
						continue;
						
					if(panthers.gameObject.GetComponent<ChaseArtilleryPanther>()){
						ChaseArtilleryPanther panther = panthers.gameObject.GetComponent<ChaseArtilleryPanther>();
						if(panther){
						
							panther.lives = 0;	
						}
						
					}
					
					// Both panther component types are checked, so an object carrying either one
					// is destroyed.
					if(panthers.gameObject.GetComponent<ChaseArtilleryPanther2>()){
						ChaseArtilleryPanther2 panther2 = panthers.gameObject.GetComponent<ChaseArtilleryPanther2>();
						if(panther2){
						
							panther2.lives = 0;	
						}
						
					}
				}

			}
		}
		
		if(rangeDestroy[2] != null ){
			if(rangeDestroy[2].transform.childCount > 0){
				
				foreach(Transform bunkers in rangeDestroy[2].transform){
					var distance_b = Vector3.Distance(transform.position, bunkers.transform.position);
					
					if(distance_b > 25)
						continue;
						
					if(bunkers.gameObject.GetComponent<bunker>()){
						bunker bunker2 = bunkers.gameObject.GetComponent<bunker>();
						
						if(bunker2.bunkerEnabled)
						bunker2.bunkerVars[0] = bunker2.bunkerVars[0]-4;	
					}
				}

			}
		}
				
		if(rangeDestroy[3] != null ){
			
			if(rangeDestroy[3].transform.childCount > 0){
				
				foreach(Transform buildings in rangeDestroy[3].transform){
					var distance_B = Vector3.Distance(transform.position, buildings.transform.position);
					
					if(distance_B > 25)
						continue;
						
					if(buildings.gameObject.GetComponent<attacked>()){
						attacked attackedScript = buildings.gameObject.GetComponent<attacked>();
						
						attackedScript.lives = 0;		
						// Besides zeroing lives, the Plane002 and Plane003 children are removed at
						// once.
						if(buildings.transform.FindChild("Plane002")){
							Destroy(buildings.transform.FindChild("Plane002").gameObject);
						}
						if(buildings.transform.FindChild("Plane003")){
							Destroy(buildings.transform.FindChild("Plane003").gameObject);
						}
					}
				}

			}
		}
		
		if(rangeDestroy[4] != null ){
			var distance = Vector3.Distance(transform.position, rangeDestroy[4].transform.position);
			
			if(distance <= 25){
				if(rangeDestroy[4].GetComponent<artillery>()){
					artillery artilleryScript = rangeDestroy[4].GetComponent<artillery>();
					artilleryScript.artiHits = artilleryScript.artiHits-2;
					// Refreshes the gun's life display after the two hits are subtracted.
					artilleryScript.livesDisplay();
				}
			}
			
		}
		
	
		// The two effect prefabs in au appear at the impact point just before the charge removes
		// itself.
		Instantiate(au[0], transform.position, Quaternion.identity);
		Instantiate(au[1], transform.position, Quaternion.identity);
		
		Destroy(gameObject);
		
		
		
	}
	
	public void FixedUpdate () {
		
		// Velocity is overwritten on every physics step, so gravity never builds up. The int Range
		// returns 8 to 11, so the fall speed jumps between those values.
		rigidbody.velocity = Vector3.up * -(Random.Range(8, 12));
	}
	
	
	
}
