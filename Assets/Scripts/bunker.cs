/*
 * Runs an enemy bunker that activates 18 to 24 seconds after start, shows its lives indicator, and
 * fires projectiles whenever a ray from its launch point reaches the player. bunkerVars packs its
 * state: [0] hit points, [1] next fire time, [2] reload delay and [3] activation time. Shell hits
 * only count once bunkerEnabled is set. calculateLives swaps textures and, at zero, reports to the
 * artillery script and hands off to the level's spawner lookup.
 */
using UnityEngine;

[System.Serializable]
public class bunker:MonoBehaviour{
	public int[] bunkerVars=new int[4];
	public Texture2D[] liveTextures;
	public Transform[] fireObjects=new Transform[5];
	public bool bunkerEnabled=false;
	public bool fireProjectile=true;
	public Material destroyedMaterial;
	
	public virtual void Start () {
		fireObjects[0]=transform.FindChild("rpgLaunchPosition").transform;
		fireObjects[0].LookAt((GameObject.Find("colliderCube")).transform);
		
		fireObjects[1]=transform.FindChild("lives").transform;
		fireObjects[1].LookAt((GameObject.Find("atGun")).transform);
		
		fireObjects[3]=(GameObject.Find("shaftMain")).transform;
		
		// Integer Random.Range excludes its upper bound, so activation comes 18 to 24 whole
		// seconds after the truncated start time, and the first shot can come 5 seconds after
		// that.
		bunkerVars[3]=(int)Time.time+Random.Range(18,25);
		bunkerVars[1]=bunkerVars[3]+5;
		
		// The indicator stays hidden until activation.
		fireObjects[1].renderer.enabled=false;
		
		
	}
	public virtual void Update () {
		calculateLives();
		
		if(!(Time.time<bunkerVars[3])){
			
				
				if(!fireObjects[1].renderer.enabled){
						fireObjects[1].renderer.enabled=true;
				}
				
				// bunkerEnabled is set whether or not the ray found the player, so shells count
				// from the first time this branch runs.
				if(fireProjectile&&!(Time.time<bunkerVars[1])){
					
						
						RaycastHit hit = new RaycastHit();
						if(Physics.Raycast(fireObjects[0].position,fireObjects[0].forward,out hit,600)&&hit.collider.tag=="Player"){
						Transform projectileObject = (Transform)Instantiate(fireObjects[2],fireObjects[0].transform.position,fireObjects[0].transform.rotation);
						projectileObject.rigidbody.velocity=fireObjects[0].transform.forward*150;
						// The projectile (prefab fireObjects[2]) ignores the bunker's own
						// collider, so it is not stopped at launch.
						Physics.IgnoreCollision(collider,projectileObject.collider);
						// The next fire time is truncated to whole seconds.
						bunkerVars[1]=(int)(Time.time+bunkerVars[2]);
							}
						bunkerEnabled=true;
				}
		}
	}
	public virtual void OnCollisionEnter(Collision e){
		if(e.gameObject.tag=="artishell"&&bunkerEnabled){
			
				bunkerVars[0]-=1;
		}
		
	}
	public virtual void calculateLives(){
		if(fireProjectile){
		
			// Hit points 6 to 5, 4 to 3 and 2 to 1 select liveTextures 2, 1 and 0; above 6 the
			// texture is left as it was.
			if(bunkerVars[0]<=6&&bunkerVars[0]>4){
				
					fireObjects[1].renderer.material.SetTexture("_MainTex",liveTextures[2]);
			}
			
			if(bunkerVars[0]<=4&&bunkerVars[0]>2){
				
				
					fireObjects[1].renderer.material.SetTexture("_MainTex",liveTextures[1]);
			}
			
			if(bunkerVars[0]<=2&&bunkerVars[0]>0){
				
				
					fireObjects[1].renderer.material.SetTexture("_MainTex",liveTextures[0]);
			}
			
			// Component removal is deferred to the end of the frame, so the rest of this block
			// still runs in full.
			if(bunkerVars[0]<=0){
					Destroy(fireObjects[1].gameObject);
					Destroy(gameObject.GetComponent(typeof(bunker)));
					fireProjectile=false;
					
					artillery fortDestroyed=(artillery)fireObjects[3].gameObject.GetComponent(typeof(artillery));
					fortDestroyed.objectsDemolished[3]++;
					fortDestroyed.calculateFirePower(1);
					fortDestroyed.displayScores();
					
					gameObject.renderer.material=destroyedMaterial;
					
					atDestroyBunker(fortDestroyed.level);
				
					// The burning effect, fireObjects[4], is raised half a unit and parented to
					// the bunker, which is then detached from its own parent.
					Transform burning=(Transform)Instantiate(fireObjects[4],transform.position, Quaternion.identity);
					Vector3 burningPosition=burning.position;
					burningPosition.y+=.5f;
					burning.position=burningPosition;
					burning.parent=transform;
					
					transform.parent=null;
					Destroy(gameObject.GetComponent(typeof(bunker)));
			}
			
		
		}
		}
	/// <summary>
	/// Level 5 looks up createEnemies5 on Main Camera and then falls through to the createEnemies8
	/// lookup. Level 8 does only the second lookup, and any other level returns at once.
	/// </summary>
	public virtual void atDestroyBunker(int level){
		if(level==5){
			createEnemies5 createTemp=(createEnemies5)GameObject.Find("Main Camera").GetComponent(typeof(createEnemies5));
		}
		else if(level!=8){
			return;
		}
		createEnemies8 createTemp8=(createEnemies8)GameObject.Find("Main Camera").GetComponent(typeof(createEnemies8));
	}
}
