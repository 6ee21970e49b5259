/*
 * Spawns ChaseArtillery enemies in batches of three and arms pairs of bunkers as the wave thins.
 * Each Update after the timer refills the batch once the last one has no live children, claims one
 * of four lane slots, and spawns an enemy on wayPoints1 or wayPoints2. A separate check, keyed to
 * the remaining count, arms bunkers under enemyArray[3]. Completion is flagged on the artillery of
 * shaftMain once all spawns are used and both parents are empty.
 */
using UnityEngine;

[System.Serializable]
public class createEnemies11 : MonoBehaviour
{
	public Transform[] enemyArray = new Transform[5];
	/// <summary>
	/// enemyCount[2] is the number of the next bunker to arm, starting at bunker1.
	/// </summary>
	public int[] enemyCount = new int[]{3,20,1};
	public int[] altWP = new int[5];
	public Vector3[] enemyPositions = new Vector3[2];
	public float time;
	
	public Transform strategyMenu;
	
	public virtual void Start ()
	{
		Instantiate(strategyMenu,new Vector3(0.5f,0.5f,5),Quaternion.identity);
		strategyMenu = null;
		
		enemyPositions = new Vector3[2]{new Vector3(-1094.394f,25f,715.9727f),new Vector3(-88.96046f,25f,691.8378f)};
		altWP = new int[5];
		time = Time.time + 5f;
	}
	
	public virtual void Update ()
	{
		if(enemyCount[1] > 0){
			if(Time.time >= time){	
				// A new batch of three starts only after every enemy of the last batch has left
				// enemyArray[1].
				if(enemyCount[0] <= 0){
					if(enemyArray[1].childCount <= 0){
						enemyCount[0] = 3;
					}
				}
				if(enemyCount[0] > 0){
					Transform endWayPoints = null;
					// Draws 0 to 3. The scan below covers all four slots, so a spawn fails only
					// when every slot is taken.
					int gotAW = Random.Range(0,4);
					int altWPSelection = -1;
					int wpos = 0;
					int eos = 0;
					
					if(altWP[gotAW] == 0){
						altWPSelection = gotAW;
						altWP[gotAW] = 1;
					}
					else{
						for(int c = 0; c < 4; c ++){
							if(altWP[c] == 0){
								altWP[c] = 1;
								altWPSelection = c;
								break;
							}
						}
					}
					// Slots 0 and 1 use wayPoints1 from spawn point 0; slots 2 and 3 use
					// wayPoints2 from spawn point 1.
					if(altWPSelection >= 0){
						switch(altWPSelection){
						case 0:
						case 1:
							endWayPoints = enemyArray[2].transform.FindChild("wayPoints1").transform;
							eos = 2;
							wpos = 0;
							break;
						case 2:
						case 3:
							endWayPoints = enemyArray[2].transform.FindChild("wayPoints2").transform;
							eos = 2;
							wpos = 1;
							break;
						}
							
					}
					if(altWPSelection >= 0 && enemyCount[0] > 0){
						Transform enemy = (Transform)Instantiate(enemyArray[0],enemyPositions[wpos],Quaternion.identity);
						enemy.parent = enemyArray[1];
						
						ChaseArtillery GiveWP = (ChaseArtillery)enemy.GetComponent(typeof(ChaseArtillery));
						GiveWP.wayPoints(endWayPoints,eos,altWPSelection);
						GiveWP.alterWP = altWPSelection;
						enemyCount[0] = enemyCount[0] - 1;
						enemyCount[1] = enemyCount[1] - 1;
						altWPSelection = -1;
						time = Time.time + 5;
					}
				
				}
			}
		}
		
		// The threshold moves down by four each time a pair is armed. With enemyCount[2] at 1 it
		// triggers at 16 left (bunker1 and bunker2), then at 12 (bunker3, bunker4) and at 8
		// (bunker5, bunker6). At 7 the guard below stops it. Because the increments move the
		// threshold, each pair is armed only once.
		if(enemyCount[1] == 18 - enemyCount[2] * 2){
			if(enemyCount[2] < 6){
				Transform bunks = enemyArray[3].transform.FindChild("bunker" + enemyCount[2]);
				((bunker)bunks.GetComponent(typeof(bunker))).enabled = true;
				bunker bunkerScript = (bunker)bunks.GetComponent(typeof(bunker));
				bunkerScript.fireProjectile = true;
				// Stores the game time ten seconds ahead, truncated to whole seconds.
				bunkerScript.bunkerVars[3] = (int)(Time.time + 10);
				enemyCount[2]++;
				
				bunks = enemyArray[3].transform.FindChild("bunker" + enemyCount[2]);
				((bunker)bunks.GetComponent(typeof(bunker))).enabled = true;
				bunkerScript = (bunker)bunks.GetComponent(typeof(bunker));
				bunkerScript.fireProjectile = true;
				bunkerScript.bunkerVars[3] = (int)(Time.time + 10);
				enemyCount[2]++;
			}
		}
		else{
			// Reached only when the count is off the bunker threshold. After all pairs are armed
			// the threshold is 4, so this branch runs at zero left.
			if(enemyCount[1] <= 0){
				if(enemyArray[1].childCount <= 0){
					if(enemyArray[3].childCount <= 0){
						artillery youDone = (artillery)GameObject.Find("shaftMain").GetComponent(typeof(artillery));
						youDone.isCompleted = 2;
						Destroy(gameObject.GetComponent(typeof(createEnemies11)));
					}
				}
			}
		}
	}
}
