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
		
		enemyVars=new int[]{3,0,0,0};
		enemyPositions=new Vector3[]{new Vector3(-756,25,461.0466f),new Vector3(-756,80,540)};
		
		parentTruck=GameObject.Find("truckParent").transform;
			
		
		secondWP=Random.Range(1,4);
		
		time=Time.time+5;
		
	}
	public virtual void Update () {
		
		Transform instancetemp1=default(Transform);
		switch (!(Time.time<time)) {
			
			case true:{
				
				switch (parentTruck.childCount<=1) {
					case true:{
						enemyVars[2]=1;	
					}
					break;
				}
				
		switch (enemyVars[1]<12&&enemyVars[2]==1) {
			
		
			case true:{
				switch (enemyVars[0]>0) {
					case true:{
						instancetemp1=(Transform)Instantiate(enemyTruck,enemyPositions[1],Quaternion.Euler(0,164.432f,0));
					}
					break;
				}
				
				truck wayspoints=(truck)instancetemp1.GetComponent(typeof(truck));
				
				
				switch (secondWP==enemyVars[0]) {
					case true:{
					wayspoints.randomPosition=3;
					}
					break;
					default:{
					wayspoints.randomPosition=1;
					}
					break;
				}
				
				instancetemp1.parent=parentTruck;
				enemyVars[1]+=1;
				enemyVars[0]-=1;
				time=Time.time+8;
				
				switch (enemyVars[0]==0) {
					case true:{
						enemyVars[2]=0;
						enemyVars[0]=3;
				
						secondWP=Random.Range(1,4);
					}
					break;
				}
			}
			break;
			}
			}
			break;
			
			
		}
		
		if(enemyVars[3]>=5){
				artillery scores=(artillery)GameObject.Find("shaftMain").GetComponent(typeof(artillery));
				scores.isCompleted=1;
				Destroy((createEnemies1)gameObject.GetComponent(typeof(createEnemies1)));
		}
		else if(enemyVars[1]>=12&&parentTruck.childCount<=0&&enemyVars[3]<5){
				artillery scores=(artillery)GameObject.Find("shaftMain").GetComponent(typeof(artillery));
				scores.isCompleted=2;
				Destroy((createEnemies1)gameObject.GetComponent(typeof(createEnemies1)));
		}
	}
	public virtual void Main(){}
}
