/*
 * Spawns trucks and tanks from one point. enemyVars holds [0] a truck countdown, [1] trucks left
 * to spawn (16), [2] a tank gate and [3] a count checked against 3; randWP marks which of three
 * routes are taken. While createEnemies is true, a truck spawns every 10 seconds and lowers
 * enemyVars[0] and, down to 1, enemyVars[2]. At 1, with fewer than two tanks, a tank gets an
 * unused route. The level ends with isCompleted 1 or 2, then removes this component.
 */
using UnityEngine;

[System.Serializable]
public class createEnemies2:MonoBehaviour{
	public Vector3 enemyPositions;
	public Transform[] enemy=new Transform[2];
	public Transform[] enemyMain=new Transform[4];
	public int[] enemyVars=new int[4];
	public int[] randWP=new int[3];
	public int tanksGen;
	public Transform strategyMenu;
	
	public bool createEnemies;
	
	
	public float time;
	public virtual void Start () {
		
		Instantiate(strategyMenu,new Vector3(.5f ,.5f,5),Quaternion.identity);
		strategyMenu=null;
		
		enemyVars=new int[]{3,16,4,0};
		randWP=new int[]{0,0,0};
		
		enemyPositions=new Vector3(-1118.859f,30,284.9352f);
		
		time=Time.time+6;
		tanksGen=0;
		
	}
	public virtual void Update () {
		
		if(!(Time.time<time)){
		
		
	if(enemyVars[2]==1&&!(Time.time<time)&&enemyMain[2].childCount<2){
				
		
		int wpDirection=0;
		bool createEnemy=false;
		
		if(wpDirection==0){
						// Picks route 1 to 3; if that route is taken, the loop takes the lowest
						// free one and sets z to 3 so the increment ends the loop. With all three
						// taken, createEnemy stays false and nothing spawns.
						wpDirection=Random.Range(1,4);
				if(randWP[wpDirection-1]==0){
					
						randWP[wpDirection-1]=1;
						createEnemy=true;
					}else{
						int z=1;
						while(z<4){
							if(randWP[z-1]==0){
									
									createEnemy=true;
									wpDirection=z;
									randWP[z-1]=1;
									z=3;
							}
							z+=1;
						}
				}
		}		 	

		if(wpDirection>0){
			
		
		if(createEnemy){
				
				Transform wayPoints=(enemyMain[0].transform.Find("wayPointsP")).transform;
		
				Transform instanceEnemy=(Transform)Instantiate(enemy[0],enemyPositions,Quaternion.Euler(0,164.432f,0));
				instanceEnemy.parent=enemyMain[2];
			
				ChaseArtilleryPanther panther=(ChaseArtilleryPanther)instanceEnemy.GetComponent(typeof(ChaseArtilleryPanther));
				// The same route number goes both to wayPoints and to alterWP.
				panther.wayPoints(wayPoints,3,wpDirection);
				panther.alterWP=wpDirection;
				
				time=Time.time+10;
				// Resetting the gate to 4 means three more trucks must spawn before the next tank.
				enemyVars[2]=4;
				
				if(enemyVars[0]<=0){
					
						enemyVars[0]=3;
				}
				
		}
		
		
		}
		
		}
		
		
		
		if(createEnemies&&!(Time.time<time)){
		
				if(enemyVars[0]>0&&enemyVars[1]>0){
				
				
						Transform instanceTruck=(Transform)Instantiate(enemy[1],enemyPositions,Quaternion.Euler(0,164.432f,0));
						
						truck truckScript=(truck)instanceTruck.GetComponent(typeof(truck));
				
						truckScript.randomPosition=2;
						
						instanceTruck.parent=enemyMain[1];
						enemyVars[0]-=1;
						enemyVars[1]-=1;
						
						time=Time.time+10;
						
						// enemyVars[2] stops at 1, which is the value that opens the tank branch.
						if(enemyVars[2]>1){
							
								
								enemyVars[2]-=1;
								
						}
					}else{
						createEnemies=false;
				
				}
			
			
		}
		
		if(enemyVars[3]>=3){
				artillery scores=(artillery)GameObject.Find("shaftMain").GetComponent(typeof(artillery));
				
				scores.isCompleted=1;
			
				Destroy(gameObject.GetComponent(typeof(createEnemies2)));
		}
		else if(enemyVars[1]<=0&&enemyMain[1].childCount<=0&&enemyMain[2].childCount<=0){
				artillery scores=(artillery)GameObject.Find("shaftMain").GetComponent(typeof(artillery));
				scores.isCompleted=2;
				Destroy(gameObject.GetComponent(typeof(createEnemies2)));
		}
		}
	}
}
