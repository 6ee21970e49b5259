// Spawner of missions 4 to 9; enemyArray: [0] Panthers, [1] panther prefab, [2] route groups, [3] bunkers, [4] tiger prefab, [5] Tigers.
using UnityEngine;

[System.Serializable]
public class createEnemies4 : MonoBehaviour
{
	public Transform[] enemyArray = new Transform[6];
	/// <summary>
	/// [0] is how many are still to come in the current wave and [1] is how many are still to come
	/// in the whole mission; each spawn takes one from both.
	/// </summary>
	public int[] enemyCount = new int[]{3,12};
	/// <summary>
	/// One flag for each of four route ends: 1 means an enemy holds that end. This class only ever
	/// sets flags to 1.
	/// </summary>
	public int[] altWP = new int[4];
	/// <summary>
	/// [0] is the spawn point for route ends 0 and 1, and [1] is the spawn point for ends 2 and 3.
	/// </summary>
	public Vector3[] enemyPositions = new Vector3[2];
	public float time;
	
	public Transform strategyMenu;
	
	private bool sendTiger;
	
	public virtual void Start ()
	{
		Instantiate(strategyMenu,new Vector3(0.5f,0.5f,5),Quaternion.identity);
		strategyMenu = null;
		
		// Resetting here discards any values set in the Inspector, so every route end starts free.
		altWP = new int[4];
		// The first enemy comes 10 s after Start; each later one comes 5 s after the one before.
		time = Time.time + 10;
	}
	
	public virtual void Update ()
	{
		if(enemyCount[1] > 0){
			if(enemyCount[0] > 0 && Time.time >= time){
				int gotAW = Random.Range(0,4);
				int altWPSelection = -1;
				
				if(altWP[gotAW] == 0){
					altWPSelection = gotAW;
					altWP[gotAW] = 1;
				}
				else{
					// If the random end is taken, the first free end is used instead. If all four
					// are taken, nothing spawns and the timer is not reset, so the check runs
					// again next frame.
					for(int c = 0; c < 4; c ++){
						if(altWP[c] == 0){
							altWP[c] = 1;
							altWPSelection = c;
							break;
						}
					}
				}
				if(altWPSelection >= 0){
					// Ends 0 and 1 use route group wayPoints1 and spawn point 0. Ends 2 and 3 use
					// wayPoints2 and spawn point 1. For example, end 3 gives wpos 1 and
					// "wayPoints2".
					int wpos = altWPSelection < 2 ? 0 : 1;
					Transform endWayPoints = enemyArray[2].FindChild("wayPoints" + (wpos + 1));
					
					if(sendTiger){
						Transform enemy = (Transform)Instantiate(enemyArray[4],enemyPositions[wpos],Quaternion.identity);
						enemy.parent = enemyArray[5];
						
						ChaseArtillery GiveWP = (ChaseArtillery)enemy.GetComponent(typeof(ChaseArtillery));
						GiveWP.wayPoints(endWayPoints,2,altWPSelection);
						GiveWP.alterWP = altWPSelection;
					}
					else{
						Transform enemy = (Transform)Instantiate(enemyArray[1],enemyPositions[wpos],Quaternion.identity);
						enemy.parent = enemyArray[0];
						
						ChaseArtilleryPanther GiveWP = (ChaseArtilleryPanther)enemy.GetComponent(typeof(ChaseArtilleryPanther));
						GiveWP.wayPoints(endWayPoints,2,altWPSelection);
						GiveWP.alterWP = altWPSelection;
					}
					// Panthers and Tigers alternate. With no Tiger prefab in slot 4, every enemy
					// is a Panther.
					sendTiger = !sendTiger && enemyArray[4] != null;
					enemyCount[0] = enemyCount[0] - 1;
					enemyCount[1] = enemyCount[1] - 1;
					time = Time.time + 5;
				}
			}
		}
		else{
			// Once all enemies are sent, the mission is complete when the Panther, Tiger and
			// bunker parents are all empty. A missing Tiger or bunker parent counts as empty.
			if(enemyArray[0].childCount <= 0){
				if(enemyArray[5] == null || enemyArray[5].childCount <= 0){
					if(enemyArray[3] == null || enemyArray[3].childCount <= 0){
						artillery youDone = (artillery)GameObject.Find("shaftMain").GetComponent(typeof(artillery));
						youDone.isCompleted = 2;
						// Removing the script after setting isCompleted makes the completion step
						// run only once.
						Destroy(this);
					}
				}
			}
		}
	}
}
