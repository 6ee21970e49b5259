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
	public createEnemies2(){
		
		
	}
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
		
		switch (!(Time.time<time)) {
		
		case true:{
		
	switch (enemyVars[2]==1&&!(Time.time<time)&&enemyMain[2].childCount<2) {
			case true:{
				
		
		int wpDirection=0;
		bool createEnemy=false;
		
		switch (wpDirection==0) {
			case true:{
						wpDirection=Random.Range(1,4);
				switch (randWP[wpDirection-1]==0) {
					
					case true:{
						randWP[wpDirection-1]=1;
						createEnemy=true;
					}
					break;
					default:{
						int z=1;
						while(z<4){
							switch (randWP[z-1]==0) {
								case true:{
									
									createEnemy=true;
									wpDirection=z;
									randWP[z-1]=1;
									z=3;
								}
								break;
							}
							z+=1;
						}
					}
					break;
				}
			}
			break;
		}		 	

		switch (wpDirection>0) {
			
			case true:{
		
		switch (createEnemy) {
			case true:{
				
				Transform wayPoints=(enemyMain[0].transform.Find("wayPointsP")).transform;
		
				Transform instanceEnemy=(Transform)Instantiate(enemy[0],enemyPositions,Quaternion.Euler(0,164.432f,0));
				instanceEnemy.parent=enemyMain[2];
			
				ChaseArtilleryPanther testWayPoints=(ChaseArtilleryPanther)instanceEnemy.GetComponent(typeof(ChaseArtilleryPanther));
				testWayPoints.wayPoints(wayPoints,3,wpDirection);
				testWayPoints.alterWP=wpDirection;
				
				time=Time.time+10;
				enemyVars[2]=4;
				
				switch (enemyVars[0]<=0) {
					
					case true:{
						enemyVars[0]=3;
					}
					break;
				}
				
			}
			break;
		}
		
		
			}
			break;
		}
		
			}
			break;
		}
		
		
		
		switch (createEnemies&&!(Time.time<time)) {
		
			case true:{
				switch (enemyVars[0]>0&&enemyVars[1]>0) {
				
					case true:{
				
						Transform instanceTruck=(Transform)Instantiate(enemy[1],enemyPositions,Quaternion.Euler(0,164.432f,0));
						
						truck wayspoints=(truck)instanceTruck.GetComponent(typeof(truck));
				
						wayspoints.randomPosition=2;
						
						instanceTruck.parent=enemyMain[1];
						enemyVars[0]-=1;
						enemyVars[1]-=1;
						
						time=Time.time+10;
						
						switch (enemyVars[2]>1) {
							
							case true:{
								
								enemyVars[2]-=1;
								
							}
							break;
						}
					}
					break;
					default:{
						createEnemies=false;
				
					}
					break;
				}
			}
			break;
			
			
		}
		
		if(enemyVars[3]>=3){
				artillery scores=(artillery)GameObject.Find("shaftMain").GetComponent(typeof(artillery));
				
				scores.isCompleted=1;
			
				Destroy((createEnemies2)gameObject.GetComponent(typeof(createEnemies2)));
		}
		else if(enemyVars[1]<=0&&enemyMain[1].childCount<=0&&enemyMain[2].childCount<=0){
				artillery scores=(artillery)GameObject.Find("shaftMain").GetComponent(typeof(artillery));
				scores.isCompleted=2;
				Destroy((createEnemies2)gameObject.GetComponent(typeof(createEnemies2)));
		}
			}
			break;
		}
	}
	public virtual void Main(){}
}
