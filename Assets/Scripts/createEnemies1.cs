/*
 * Spawns enemy trucks in waves of three, one every 8 seconds, starting a wave once the truck
 * parent has at most one child left. enemyVars holds [0] trucks left in the wave, [1] trucks
 * spawned, [2] a wave-active flag and [3] a count checked against 5. A count of 5 or more sets
 * isCompleted to 1. Spawning all 12 trucks and seeing them all gone without reaching that count
 * sets it to 2. Both outcomes remove this component.
 */
using UnityEngine;

[System.Serializable]
public class createEnemies1:MonoBehaviour{
	public Vector3[] enemyPositions;
	public Transform enemyTruck;
	public Transform parentTruck;
	public Transform strategyMenu;
	public int[] enemyVars=new int[3];
	
	public float time;
	public int secondWP;
	
	
	public virtual void Start () {
		
		Instantiate(strategyMenu,new Vector3(.5f ,.5f,5),Quaternion.identity);
		strategyMenu=null;
		
		// The array is replaced with four entries, because index 3 is read below.
		enemyVars=new int[]{3,0,0,0};
		enemyPositions=new Vector3[]{new Vector3(-756,25,461.0466f),new Vector3(-756,80,540)};
		
		parentTruck=GameObject.Find("truckParent").transform;
			
		
		// Random.Range(1,4) gives 1 to 3, matching the wave countdown; the truck spawned when the
		// countdown equals this number gets randomPosition 3, and the others get 1.
		secondWP=Random.Range(1,4);
		
		time=Time.time+5;
		
	}
	public virtual void Update () {
		
		Transform instanceTruck=null;
		if(!(Time.time<time)){
			
				
				if(parentTruck.childCount<=1){
						enemyVars[2]=1;	
				}
				
		if(enemyVars[1]<12&&enemyVars[2]==1){
			
		
				// Within an active wave the countdown is reset to 3 whenever it hits 0, so
				// instanceTruck is assigned here.
				if(enemyVars[0]>0){
						instanceTruck=(Transform)Instantiate(enemyTruck,enemyPositions[1],Quaternion.Euler(0,164.432f,0));
				}
				
				truck truckScript=(truck)instanceTruck.GetComponent(typeof(truck));
				
				
				if(secondWP==enemyVars[0]){
					truckScript.randomPosition=3;
					}else{
					truckScript.randomPosition=1;
				}
				
				instanceTruck.parent=parentTruck;
				enemyVars[1]+=1;
				enemyVars[0]-=1;
				time=Time.time+8;
				
				if(enemyVars[0]==0){
						enemyVars[2]=0;
						enemyVars[0]=3;
				
						secondWP=Random.Range(1,4);
				}
			}
			
			
		}
		
		if(enemyVars[3]>=5){
				artillery scores=(artillery)GameObject.Find("shaftMain").GetComponent(typeof(artillery));
				scores.isCompleted=1;
				Destroy(gameObject.GetComponent(typeof(createEnemies1)));
		}
		else if(enemyVars[1]>=12&&parentTruck.childCount<=0&&enemyVars[3]<5){
				artillery scores=(artillery)GameObject.Find("shaftMain").GetComponent(typeof(artillery));
				scores.isCompleted=2;
				Destroy(gameObject.GetComponent(typeof(createEnemies1)));
		}
	}
}
