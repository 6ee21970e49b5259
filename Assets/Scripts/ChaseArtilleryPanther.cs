/*
 * Moves an enemy tank along a chain of waypoints, eases its turret toward the object named
 * "position", shoots when a 300-unit muzzle ray meets a "Player" object, and counts down four
 * lives from "artishell" hits. Each Update resets rayHit to "none", and the waypoint check, a
 * 40-unit forward ray and calculateSmoke may set it to "reached", "hit" or "smoke" before setSpeed
 * and the steering read it. wayPointSelection must already be filled when Start indexes it.
 */
using UnityEngine;

[System.Serializable]
public class ChaseArtilleryPanther : MonoBehaviour {

public Transform ATGun;
	public Transform Shaft;
	public float speed = 10.0f;
	public int lives = 4;
	public Texture[] live;
	public Transform flames;
	public Transform top;
	public int alterWP;
	public Rigidbody enemyBullet;
	public Transform enemyFirePosition;
	public float startFire;
    public float fireInterval = 5.0f;
	public int fireSpeed = 200;
	public GameObject livesObject;
	public Transform fireParticles;
	public float offset = 1.0f;
	public Transform[] wayPointSelection;
	public Transform currWayPoint;
	public string rayHit = "none";
	public int wayPoint;
	public Transform[] Tracks;
	public bool nearATGUN;
	public float maxSpeed = 20.0f;
	public Transform smokeParent;
	public Transform destroyedPrefab;
	/// <summary>
	/// Needs scene objects named "position" (with a parent) and "smokeParent", plus a child named
	/// "lives".
	/// </summary>
	void Start () {
		nearATGUN = false;
		//need to find the AT
		ATGun = GameObject.Find("position").transform;
		//then find the position in its parent
		Shaft = ATGun.parent.transform;
		smokeParent = GameObject.Find("smokeParent").transform;
		livesObject = transform.Find("lives").gameObject;
		 currWayPoint = wayPointSelection[wayPoint];
		transform.LookAt(currWayPoint.position);
        GetComponent<Rigidbody> ().centerOfMass = new Vector3 (0, 0, 3);
	}
	  
	// Update is called once per frame
	void Update () {
		rayHit = "none";
		// 3, 2 and 1 lives show live[2], live[1] and live[0]. At 4 the texture is left unchanged.
		if(lives == 3)
				livesObject.GetComponent<Renderer>().material.SetTexture("_MainTex", live[2]);
			else if(lives == 2)
				livesObject.GetComponent<Renderer>().material.SetTexture("_MainTex", live[1]);
			else if(lives == 1)
				livesObject.GetComponent<Renderer>().material.SetTexture("_MainTex", live[0]);
			else if(lives <= 0)
			{
				//now decide the score
				artillery currGun ;  
				currGun =  Shaft.GetComponent<artillery>();  
				// Here the level spawner is updated before the score counters, and the kill is
				// tallied in objectsDemolished[1].
				CallDestroy(currGun.level);
				currGun.objectsDemolished[1]++;
				currGun.doubleHit[1]++;
				currGun.calculateFirePower(0);
				currGun.displayScores();
				// Destroy only takes effect at the end of the frame, so the wreck can still be
				// placed from transform, and the rest of this Update still runs.
				Destroy(gameObject);
				
				Vector3 tempPos = transform.position;
				tempPos.y = tempPos.y+0.1f;
				Instantiate(destroyedPrefab, tempPos, transform.rotation);
			}
			
		// Runs once, on the first frame within 500 units of Shaft.
		if(nearATGUN == false)
		{
			float dist = Vector3.Distance(transform.position, Shaft.transform.position);
			if(dist <= 500)
			{
				Instantiate(Tracks[4],Shaft.position, Quaternion.identity);
				Tracks[4] = null;
				Destroy(Tracks[4]);
				nearATGUN = true;
			}		
		}
		//need to decide if it should move forward
		Vector3 CurrPos = new Vector3();
		if(currWayPoint)
		{
			// Its magnitude is the distance to the waypoint in its local space. It stays zero once
			// currWayPoint is null, which keeps the "reached" branch true.
			CurrPos = currWayPoint.InverseTransformPoint(transform.position);
		}
		trackSpeed();
		
		// Remains all zero on "reached", but it is only applied on a clear frame.
		Quaternion rotate = new Quaternion();
		if(wayPoint == wayPointSelection.Length-1 && CurrPos.magnitude <= 1)
		{
			currWayPoint = null;
			rayHit = "reached";
		}
		else if(wayPoint < wayPointSelection.Length)
		{
			rotate = Quaternion.LookRotation(currWayPoint.position - transform.position);
			
			if(CurrPos.magnitude <= 20 && speed >= 8 && CurrPos.magnitude <= 10) 
				speed = speed - 0.1f;
			// Advances at 5 units, except on the last waypoint, which needs 1 unit. When far away,
			// speed gains 0.4.
			if(CurrPos.magnitude <= 5 && wayPoint < wayPointSelection.Length-1)
			{
				wayPoint++;
				currWayPoint = wayPointSelection[wayPoint];
			}
			else
			if(speed <= 20 && CurrPos.magnitude >= 20)
				speed = speed + 0.4f;
		}
		
		RaycastHit hit;
		// Looks 40 units ahead, and "enemy" also counts as a blocker here.
		if(Physics.Raycast(transform.position, transform.forward, out hit, 40))
			if(hit.collider.tag == "panther" || hit.collider.tag == "enemy" || hit.collider.tag == "tiger")
				rayHit = "hit";
		Quaternion rotTop;
		// Copies the hull's x and z quaternion components into the turret, then slerps it toward
		// the gun at 1.5 * deltaTime.
		Quaternion topRotation = top.transform.rotation;
		topRotation.x = transform.rotation.x;
		top.transform.rotation = topRotation;
		topRotation = top.transform.rotation;
		topRotation.z = transform.rotation.z;
		top.transform.rotation = topRotation;
		rotTop = Quaternion.LookRotation(ATGun.position - transform.position, transform.up);
	 		
		top.transform.rotation = Quaternion.Slerp(top.transform.rotation, rotTop, 1.5f * Time.deltaTime);	
		
		// Runs after the forward ray, so "smoke" overrides "hit".
		calculateSmoke();
		//Start fireing, and rotate the enemy to be more aggresive
		if(startFire <= Time.time)
		{
			RaycastHit hit1;
			// A shot needs the first object hit within 300 units to be tagged "Player". It sets
			// the next shot fireInterval seconds later.
			if(Physics.Raycast(enemyFirePosition.position, enemyFirePosition.transform.forward, out hit1, 300))
			if(hit1.collider.gameObject.tag == "Player")
			{
				Rigidbody instantiatedProjectile = Instantiate(enemyBullet, enemyFirePosition.position, enemyFirePosition.rotation);		
				instantiatedProjectile.velocity = enemyFirePosition.TransformDirection(Vector3.forward * fireSpeed);
				startFire = Time.time + fireInterval;
				var temp2 = Instantiate(fireParticles, enemyFirePosition.position, enemyFirePosition.rotation);
				temp2.parent = enemyFirePosition;
			}
			
			// Smoke delays firing by 15 seconds, and this is applied again while smoke stays in
			// view.
			if(rayHit == "smoke")
				startFire = Time.time + 15;		
		}
		if(rayHit == "none")
		{
			transform.rotation = Quaternion.Slerp(transform.rotation, rotate, 0.8f * Time.deltaTime);
		}
		
		
		setSpeed();
		
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
		livesObject.transform.LookAt(ATGun.transform);
		Quaternion livesRotation = livesObject.transform.localRotation;
		livesRotation.x = 0;
		livesObject.transform.localRotation = livesRotation;
		livesRotation = livesObject.transform.localRotation;
		livesRotation.z = 0;
		livesObject.transform.localRotation = livesRotation;
	}
	
	/// <summary>
	/// Each "artishell" contact costs a life and leaves flames parented at the contact point.
	/// Touching a "panther", "tiger" or "enemy" sets speed to 0.
	/// </summary>
	public void OnCollisionEnter ( Collision e ) {
		if(e.gameObject.tag == "artishell")
		{
			lives--;
			ContactPoint contact = e.contacts[0];
			Quaternion rot3 = Quaternion.FromToRotation(Vector3.up, contact.normal);
			Vector3 pos = contact.point;
			Transform temp  = Instantiate(flames, pos, rot3);
			temp.parent = transform;
			Destroy(e.gameObject);
		}
			
		if(e.collider.tag == "panther" || e.collider.tag == "tiger" || e.collider.tag == "enemy")
			speed = 0;
	}
	
	/// <summary>
	/// With 6 children and altWPCount 2, the route is WayPoint1 to WayPoint4 followed by
	/// AltWP{rand}.
	/// </summary>
	public void wayPoints(Transform mainWaypoints, int altWPCount, int rand)
	{
		int mainWPCount = mainWaypoints.transform.childCount - altWPCount + 1;
		Transform altWP;
		altWP = mainWaypoints.transform.Find("AltWP" + rand).transform;
		wayPointSelection = new Transform[mainWPCount];
		for(int i = 0 ; i < mainWPCount - 1; i ++)
		{
			wayPointSelection[i] = mainWaypoints.transform.FindChild("WayPoint" + (i+1)).transform;
		}
		wayPointSelection[(mainWPCount) - 1] = altWP;
		
	}
	
	/// <summary>
	/// At speed 10 and maxSpeed 20, trackSpeed is 1.75, so the animations play at about -0.58 and
	/// the texture offset grows by 2.45 per second.
	/// </summary>
	public void trackSpeed()
	{
		if(speed > 0)
		{
			 float trackSpeed = 3.5f * (speed/maxSpeed);
			Tracks[0].GetComponent<Animation>() ["trackAnim"].speed = -trackSpeed/3;
			Tracks[1].GetComponent<Animation>() ["trackAnim"].speed = -trackSpeed/3;
				
			offset = offset + Time.deltaTime * trackSpeed * 1.4f;
			Tracks[2].GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(offset,0));
			Tracks[3].GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(offset,0));
		}
		
		// At speed 2 or less the sound stops and the track animations freeze.
		if(speed > 2)
		{
			if(!GetComponent<AudioSource>().isPlaying)
			{
				GetComponent<AudioSource>().loop = true;
				GetComponent<AudioSource>().Play();
			}
		}
		else
		{
			Tracks[0].GetComponent<Animation>() ["trackAnim"].speed = 0.0f;
			Tracks[1].GetComponent<Animation>() ["trackAnim"].speed = 0.0f;
			
			if(GetComponent<AudioSource>().isPlaying)
			{
				GetComponent<AudioSource>().Stop();
				GetComponent<AudioSource>().loop = false;
			}
		}
	}
	
	/// <summary>
	/// Marks "smoke" for any smoke child in front of the hull and within 35 units, with height
	/// ignored.
	/// </summary>
	public void calculateSmoke()
	{
		if(smokeParent.transform.childCount > 0)
		{
			Vector3 direction;
			foreach (Transform obj in smokeParent.transform)
			{
				direction = obj.transform.position - transform.position;
				direction.y = 0;
				Vector3 forward = transform.TransformDirection (Vector3.forward);
				if(Vector3.Dot (forward, direction) > 0 && direction.magnitude <= 35)
				{
					rayHit = "smoke";	
				}
			}
		}
	}

	
	
	/// <summary>
	/// Brakes by 1 per frame on hit, smoke or reached, down to 0. On a clear frame with a target it
	/// gains 0.5, and a speed above maxSpeed becomes 20.
	/// </summary>
	public void setSpeed () {
	//if hit
		if(rayHit == "hit" || rayHit == "smoke") {
			if(speed > 0)
				speed = speed -1 ;
			else
				speed = 0;
		}
		else if(rayHit == "reached") {
			if(speed > 0 ) {
				speed = speed  - 1 ;
				} else
				speed = 0;
		}
		//making the speed go up till the max
		else if(rayHit == "none" && currWayPoint)
		{
			if(speed <= maxSpeed)
				speed = speed + 0.5f;
			else if(speed > maxSpeed)
				speed = 20;	
		}
		
	}
	
	/// <summary>
	/// Every listed level clears altWP[alterWP], and levels 5 to 9 add one to enemyCount[0]. Levels
	/// 7 and 9 also move time ahead. Other levels do nothing.
	/// </summary>
	public void CallDestroy(int currentLevel)
    {
       switch(currentLevel)
       {
       		case 3:
       			createEnemies3 currEC3; 
				currEC3 = GameObject.Find("Main Camera").GetComponent<createEnemies3>();
				currEC3.altWP[alterWP] = 0;
    		break;
    		case 4:
    			createEnemies4 currEC4; 
				currEC4 = GameObject.Find("Main Camera").GetComponent<createEnemies4>();
				currEC4.altWP[alterWP] = 0;
				// When the count is used up and enemyArray[0] holds at most one child, the count
				// is refilled with Random.Range(2,4), which is 2 or 3.
				if(currEC4.enemyCount[0] <=0 && currEC4.enemyArray[0].childCount<=1)
				{
					currEC4.enemyCount[0] = Random.Range(2,4);	
				}
			break;
			case 5:
				createEnemies5 currEC5; 
				currEC5 = GameObject.Find("Main Camera").GetComponent<createEnemies5>();
				currEC5.altWP[alterWP] = 0;
					currEC5.enemyCount[0]++;
    		break;	
    		case 6:
				createEnemies6 currEC6; 
				currEC6 = GameObject.Find("Main Camera").GetComponent<createEnemies6>();
				currEC6.altWP[alterWP] = 0;
					currEC6.enemyCount[0]++;
    		break;
    		case 7:
				createEnemies7 currEC7; 
				currEC7 = GameObject.Find("Main Camera").GetComponent<createEnemies7>();
				currEC7.altWP[alterWP] = 0;
					currEC7.enemyCount[0]++;
					if(currEC7.time + 5 <= Time.time)
						currEC7.time = Time.time + 4;
    		break;
    		case 8:
				createEnemies8 currEC8; 
				currEC8 = GameObject.Find("Main Camera").GetComponent<createEnemies8>();
				currEC8.altWP[alterWP] = 0;
					currEC8.enemyCount[0]++;
    		break;
    		case 9:
				createEnemies9 currEC9; 
				currEC9 = GameObject.Find("Main Camera").GetComponent<createEnemies9>();
				currEC9.altWP[alterWP] = 0;
					currEC9.enemyCount[0]++;
					if(currEC9.time + 5 <= Time.time)
						currEC9.time = Time.time + 4;
    		break;
    		case 11:
				createEnemies11 currEC11; 
				currEC11 = GameObject.Find("Main Camera").GetComponent<createEnemies11>();
				currEC11.altWP[alterWP] = 0;
    		break;
       }
       
    }
}
