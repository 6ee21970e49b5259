/*
 * Runs a two-phase spawn of ChaseArtilleryPanther enemies. In the first phase it spawns one enemy
 * every ten seconds from spawn point 0 along wayPoints1 until enemyCount[0] is spent, then starts
 * the bunker on enemyArray[2] firing once. In the second phase, while fewer than two enemies live
 * under enemyArray[1], it picks route 1 or 2 at random, claims a lane slot in altWP, and spawns
 * from the matching point. When enemyCount[1] reaches zero and no enemies remain, it flags the
 * artillery on shaftMain and removes itself.
 */
using UnityEngine;

[System.Serializable]
public class createEnemies3 : MonoBehaviour
{
	public Vector3[] enemyPositions;
	public Transform[] enemyArray = new Transform[3];
	public int[] enemyCount = new int[]{2,12,1};
	
	public int[] altWP = new int[5];
	/// <summary>
	/// Holds a 1-based lane number between claiming a slot and spawning; -1 means nothing is
	/// pending.
	/// </summary>
	public int altWPSelection;
	public Transform enemyWaypointsMain;
	public Transform strategyMenu;
	public float time;
	
	public virtual void Start ()
	{
		Instantiate(strategyMenu,new Vector3(0.5f,0.5f,5),Quaternion.identity);
		strategyMenu = null;
		altWPSelection = -1;
		altWP = new int[5];
		
		enemyPositions = new Vector3[2]{new Vector3(-611.6331f,128.9543f,800.3259f),new Vector3(73.62096f,155f,820.0789f)};

		time = Time.time + 10;
	}
	
	public virtual void Update ()
	{
		if(enemyCount[0] > 0){
			if(Time.time >= time){
				// Claims the first free slot among altWP[0] to altWP[2], giving lane 1 to 3.
				for(int i = 1; i < 4; i ++){
					if(altWP[(i - 1)] == 0){
						altWPSelection = i;
						altWP[(i - 1)] = 1;
						break;
					}
				}	
			}
			
			// This sits outside the timer check, but a selection exists only in the frame it was
			// claimed, because it is reset to -1 after each spawn.
			if(altWPSelection >= 0){
				Transform endWayPoints = enemyWaypointsMain.transform.FindChild("wayPoints1").transform;
				
				Transform enemy = (Transform)Instantiate(enemyArray[0],enemyPositions[0],Quaternion.Euler(0,164.432f,0));
				
				ChaseArtilleryPanther getNextWP = (ChaseArtilleryPanther)enemy.GetComponent(typeof(ChaseArtilleryPanther));
				getNextWP.wayPoints(endWayPoints,3,altWPSelection);
				
				getNextWP.fireInterval = 5.0f;
				
				// alterWP is stored 0-based, matching the altWP index that was claimed.
				getNextWP.alterWP = altWPSelection - 1;
				enemy.parent = enemyArray[1].transform;
				enemyCount[0] = enemyCount[0] - 1;
				enemyCount[1] = enemyCount[1] - 1;
				
				time = Time.time + 10;
				
				altWPSelection = -1;
			}
			
			// enemyCount[2] drops to zero after one pass, so the bunker is triggered only once,
			// when the first phase ends.
			if(enemyCount[0] == 0 && enemyCount[2] > 0){
				if(enemyArray[2].GetComponent(typeof(bunker))){
					bunker bunks = (bunker)enemyArray[2].GetComponent(typeof(bunker));
					bunks.fireProjectile = true;
					bunks.bunkerVars[3] = (int)(Time.time + 10);					
				}
				enemyCount[2] = enemyCount[2]-1;
			}
		}
		else{
			if(enemyCount[1] > 0 && enemyCount[0] == 0){
				if(Time.time >= time){
					if(enemyArray[1].transform.childCount < 2){
						
						bool gotEnemies = false;
						// Draws 1 or 2. Route 1 uses slots 0 to 2 and spawn point 0; route 2 uses
						// slots 3 and 4 and spawn point 1.
						int randomWP = Random.Range(1,3);
						
						if(randomWP == 1){
							int getWPS = Random.Range(1,4);
								
							if(altWP[(getWPS-1)] == 0){
								altWPSelection = getWPS;
								altWP[(getWPS-1)] = 1;
								gotEnemies = true;
							}
							else{
								for(int a = 0; a < 2; a ++){
									if(altWP[a] == 0){
										altWP[a] = 1;
										altWPSelection = (a + 1);
										gotEnemies = true;
										break;
									}
								}
							}
						}
						else if(randomWP == 2){
							// Draws 3 or 4 and uses it directly as the slot index. The lane number
							// is the index minus 2, so slot 4 gives lane 2.
							int getWPS = Random.Range(3,5);
							
							if(altWP[getWPS] == 0){
								altWP[getWPS] = 1;
								altWPSelection = (getWPS - 2);
							}
							else{
								for(int d = 3; d < 5; d ++){
									if(altWP[d] == 0){
										altWPSelection = d - 2;
										altWP[d] = 1;
										break;
									}
								}
							}
						}
						
						if(altWPSelection >= 0){
						
							Transform endWayPoints;
							
							// gotEnemies is set only on route 1, so it also decides the spawn
							// point and the path argument.
							if(gotEnemies){
								endWayPoints = enemyWaypointsMain.transform.FindChild("wayPoints" + randomWP).transform;
								
								Transform enemy = (Transform)Instantiate(enemyArray[0],enemyPositions[0],Quaternion.Euler(0,164.432f,0));
								
								ChaseArtilleryPanther getNextWP = (ChaseArtilleryPanther)enemy.GetComponent(typeof(ChaseArtilleryPanther));
								getNextWP.wayPoints(endWayPoints,3,altWPSelection);
								
								getNextWP.alterWP = altWPSelection -1;
								
								getNextWP.fireInterval = 5.0f;
								
								enemy.parent = enemyArray[1].transform;
								
								// Only the total drops here, because enemyCount[0] is already
								// zero.
								enemyCount[1] = enemyCount[1]-1;
		
								time = Time.time + 10;
								
								altWPSelection = -1;
							}
							else{
								endWayPoints = enemyWaypointsMain.transform.FindChild("wayPoints" + randomWP).transform;
								
								Transform enemy = (Transform)Instantiate(enemyArray[0],enemyPositions[1],Quaternion.Euler(0,164.432f,0));
								
								ChaseArtilleryPanther getNextWP = (ChaseArtilleryPanther)enemy.GetComponent(typeof(ChaseArtilleryPanther));
								getNextWP.wayPoints(endWayPoints,2,(altWPSelection));
								
								getNextWP.fireInterval = 5.0f;
								
								// Rebuilds the slot index from the lane number: lane 1 gives 3,
								// lane 2 gives 4.
								getNextWP.alterWP = 2 + altWPSelection;
								
								enemy.parent = enemyArray[1].transform;
								
								enemyCount[1] = enemyCount[1]-1;
		
								time = Time.time + 10;
								
								altWPSelection = -1;
							}
						}
					}
				}
			}
			else{
				if(enemyCount[1] <= 0){
					if(enemyArray[1].childCount <= 0){
						artillery youDone = (artillery)GameObject.Find("shaftMain").GetComponent(typeof(artillery));
						youDone.isCompleted = 2;
						Destroy(gameObject.GetComponent(typeof(createEnemies3)));
					}
				}
			}
		}
	}
}
