/*
 * Burning spot that, six seconds after Start, spawns firePrefab, damages its parent according to
 * the parent's tag and then destroys itself. Trucks tagged enemy, tigers and panthers have lives
 * set to 0, an enabled bunker loses 3 from bunkerVars[0], and buildings lose 2 lives.
 */
using UnityEngine;

[System.Serializable]
public class molotovfireScript : MonoBehaviour{

	public float time ;
	public Transform firePrefab ;

	public void Start () {
		time = Time.time + 6;
		
	}

	public void Update () {
		
		if(Time.time >= time){
			
			Transform molo = Instantiate(firePrefab, transform.position, Quaternion.identity) as Transform;			

			// Relies on being parented to the struck object, which molotovScript does when it
			// spawns this.
			Transform container = transform.parent;
			if((container.tag == "enemy")&&(container.GetComponent<truck>() != null)){
				truck enemy = container.GetComponent<truck>();
				enemy.lives = 0;
				
				}
				
			if(container.tag == "tiger"){
				if(container.GetComponent<ChaseArtillery>()){
					ChaseArtillery tiger = container.GetComponent<ChaseArtillery>();	
					tiger.lives = 0;		
					
					}
				}else if(container.tag == "panther"){
					if(container.GetComponent<ChaseArtilleryPanther>()){
						ChaseArtilleryPanther panthers = container.GetComponent<ChaseArtilleryPanther>();
						panthers.lives = 0;
						
						}
					}else if(container.tag == "bunker"){
						if(container.GetComponent<bunker>()){
							bunker bunkers = container.GetComponent<bunker>();
							if(bunkers.bunkerEnabled)
							bunkers.bunkerVars[0] = bunkers.bunkerVars[0]-3;
							
							}
						}else if(container.tag == "building"){
							// For buildings the attacked component sits three levels up, so the
							// great-grandparent of this object is searched instead of the parent.
							container = transform.parent.transform.parent.transform.parent;
							if(container.GetComponent<attacked>()){
								attacked buildings = container.GetComponent<attacked>();
								buildings.lives = buildings.lives-2;
							}
						}
			
			Destroy(gameObject);				
			}
	}
	
	
}
