/*
 * Drives a truck along a chain of scene waypoints toward the gun, slows it for obstacles, smoke
 * and waypoints, and tracks its two hit points. Start picks the waypoint chain from randomPosition
 * and locates the rays and the lives marker. Each Update checks lives, casts three forward rays
 * and advances the waypoint; then calculateSmoke and setSpeed adjust rotation and speed before the
 * move. Shell hits cost a life. At zero lives, or on touching a destroyWall, it updates the
 * level's spawner on Main Camera and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class truck : MonoBehaviour
{
	public Transform[] waypoints;
	public GameObject ATGun;
	public Transform currWayPoint;
	public int wayPoint = 0;
	public float speed = 25f;
	public float maxSpeed = 25f;
	public Texture[] live;
	/// <summary>
	/// Counts down once per artishell hit: at 1 the marker texture changes, at 0 the truck is
	/// destroyed.
	/// </summary>
	public int lives = 2;
	public GameObject liveObject;
	public Transform[] rays;
	/// <summary>
	/// Obstacle state for the current frame: "none", "hit" from the rays, or "smoke" from
	/// calculateSmoke. setSpeed reads it.
	/// </summary>
	public string rayHit = "none";
	public Transform shout;
	public Transform demoTruck;
	public int randomPosition;
	public Transform truckAnim;
	public bool destroyed;
	public Transform smokeParent;
	
	public virtual void Start ()
	{
		destroyed = false;
		smokeParent = GameObject.Find("smokeParent").transform;
		ATGun = GameObject.Find("shaftMain");
		
		GameObject wayPointParent;
		
		// A value of 1 takes six waypoints from wayPoints, 2 takes the first three of the same
		// group, and any other value takes five from wayPoints2.
		if(randomPosition == 1){
			wayPointParent = GameObject.Find("wayPoints");
			waypoints = new Transform[6];
		}
		else if(randomPosition == 2){
			wayPointParent = GameObject.Find("wayPoints");
			waypoints = new Transform[3];
		}
		else{
			wayPointParent = GameObject.Find("wayPoints2");
			waypoints = new Transform[5];
		}
		
		liveObject = transform.Find("lives").gameObject;
		
		// rays must already hold at least three slots set in the inspector; these lines fill the
		// slots but do not create them.
		rays[0] = transform.Find("LeftRay").transform;
		rays[1] = transform.Find("MiddleRay").transform;
		rays[2] = transform.Find("RightRay").transform;
		
		for(int c = 0; c < waypoints.Length; c ++){
			waypoints[c] = wayPointParent.transform.Find("WayPoint" + (c + 1)).transform;
		}
		
		currWayPoint = waypoints[0];
		
		transform.LookAt(currWayPoint);
		truckAnim.animation["truckAnim"].speed = 0.28f;
		
	}
	
	public virtual void Update ()
	{
		rayHit = "none";
		
		// Keeps the animation in step with speed: 0.4 at the full 25, 0.2 at 12.5.
		truckAnim.animation["truckAnim"].speed = 0.4f * speed / 25;
		
		float theDistance = Vector3.Distance(currWayPoint.position,transform.position);
		
		if(shout != null){
			float shoutD = Vector3.Distance(ATGun.transform.position,transform.position);
			if(shoutD <= 500){
				// shout is cleared after use, so the sound spawns once, when the gun first comes
				// within 500 units.
				Instantiate(shout,ATGun.transform.position,Quaternion.identity);
				shout = null;
			}
		}

		switch(lives){
			case 1:
				liveObject.renderer.material.SetTexture("_MainTex",live[0]);
				break;
			case 0:
				artillery firePower = (artillery)ATGun.GetComponent(typeof(artillery));
				firePower.objectsDemolished[0] ++;
				firePower.doubleHit[0] ++;
				firePower.calculateFirePower(0);
				firePower.displayScores();
				// Destroy takes effect after the frame, so the rest of Update still runs this
				// time.
				Instantiate(demoTruck,transform.position,transform.rotation);
				
				if(firePower.level == 2){
					createEnemies2 altWP = (createEnemies2)GameObject.Find("Main Camera").GetComponent(typeof(createEnemies2));
					// With one truck or none left, the level 2 spawner's enemyVars[0] is reset to
					// 3.
					if(altWP.enemyMain[1].childCount <= 1){
						altWP.enemyVars[0] = 3;
					}
				
					altWP.createEnemies = true;
				}
				Destroy(gameObject);
				break;
		}
		
		RaycastHit hit = new RaycastHit();
		
		// Any of the three 35-unit rays striking an enemy or panther sets the same "hit" state.
		if (Physics.Raycast (rays[0].position,rays[0].forward, out hit,35)){
			if(hit.collider.tag == "enemy" || hit.collider.tag == "panther"){
				rayHit = "hit";
			}
		}
		if (Physics.Raycast (rays[1].position,rays[1].forward, out hit,35)){
			if(hit.collider.tag == "enemy" || hit.collider.tag == "panther"){
				rayHit = "hit";
			}
		}
		if (Physics.Raycast (rays[2].position,rays[2].forward, out hit,35)){
			if(hit.collider.tag == "enemy" || hit.collider.tag == "panther"){
				rayHit = "hit";
			}
		}
		
		liveObject.transform.LookAt(ATGun.transform);	
		// Zeroing the z and x parts of the local rotation leaves the marker turned toward the gun
		// mostly about its vertical axis.
		Quaternion liveRotation = liveObject.transform.localRotation;
		liveRotation.z = 0;
		liveObject.transform.localRotation = liveRotation;
		liveRotation = liveObject.transform.localRotation;
		liveRotation.x = 0;
		liveObject.transform.localRotation = liveRotation;
		
		// Within 25 units of the current waypoint the truck moves on to the next one. At the last
		// waypoint it keeps heading for that point.
		if(theDistance <= 25f && wayPoint < waypoints.Length - 1){
			wayPoint ++;
			currWayPoint = waypoints[wayPoint];
		}
		
		// calculateSmoke must run first, because it may set rayHit to "smoke" for setSpeed.
		calculateSmoke();
		setSpeed();
		
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
	}
	
	//ignore collision
	
	public virtual void ignoreCollision (string tag)
	{
		GameObject[] enemies = GameObject.FindGameObjectsWithTag(tag);
		foreach(GameObject enemy in enemies) {
			if (enemy.GetComponent("Collider")) {
				if(enemy != gameObject){
					Physics.IgnoreCollision(collider, enemy.collider);
				}
			}
		}
	}
	
	// on collision, check for any artillery shell or walls
	
	public virtual void OnCollisionEnter (Collision collision)
	{
		if(collision.gameObject.tag == "artishell")
		{
			// Kept at zero or above, so the switch in Update still sees 0.
			if(lives > 0) lives--;
			Destroy(collision.gameObject);
		}
		
		if(collision.gameObject.tag == "destroyWall"){
			
			artillery level = (artillery)ATGun.GetComponent(typeof(artillery));
			
			if(level.level == 1){
				createEnemies1 theWall = (createEnemies1)GameObject.Find("Main Camera").GetComponent(typeof(createEnemies1));
				theWall.enemyVars[3] = theWall.enemyVars[3] + 1;
			}
			else{
				createEnemies2 theWall = (createEnemies2)GameObject.Find("Main Camera").GetComponent(typeof(createEnemies2));
		
				if(theWall.enemyMain[1].childCount <= 1){
					theWall.enemyVars[0] = 3;
				}
				
				theWall.enemyVars[3] = theWall.enemyVars[3] + 1;
				theWall.createEnemies = true;
			}
			
			Destroy(gameObject);
		}
		
		if(collision.gameObject.tag == "enemy" || collision.gameObject.tag == "panther"){
			// setSpeed ramps speed back up by 0.5 a frame once the rays are clear.
			speed = 0;
		}
	}
	
	public virtual void calculateSmoke ()
	{
		// The truck's position in the waypoint's local space; its magnitude serves as the distance
		// for slowing down and speeding up.
		Vector3 wpScreenPos = currWayPoint.InverseTransformPoint(transform.position);
		
		if(smokeParent.transform.childCount > 0){
			foreach(Transform child in smokeParent){
				Vector3 dirToEnemy = child.transform.position - transform.position;
				
				// Flattened so only the direction along the ground counts. A positive dot product
				// means the smoke is ahead.
				dirToEnemy.y = 0;
				
				float dot = Vector3.Dot(transform.TransformDirection(Vector3.forward),dirToEnemy);
				
				if(dot > 0 && dirToEnemy.magnitude <= 35){
					rayHit = "smoke";
				}
			}
		}
		
		Quaternion rotation = Quaternion.LookRotation(currWayPoint.position - transform.position);
		// Each frame turns the fraction 0.5 times Time.deltaTime of the way toward the waypoint.
		transform.rotation = Quaternion.Slerp(transform.rotation,rotation,0.5f * Time.deltaTime);
		
		if(wpScreenPos.magnitude <= 10 && rayHit == "none" && speed >= 10){
			speed = speed - 0.1f;
		}
		
		// On a clear road this adds to the 0.5 from setSpeed: from 24.8, adding 0.4 gives 25.2,
		// and setSpeed then clamps it to 25.
		if(speed <= maxSpeed && wpScreenPos.magnitude >= 15 && rayHit == "none"){
			speed = speed + 0.4f;
		}
	}
	
	public virtual void setSpeed ()
	{
		if(rayHit == "smoke" || rayHit == "hit"){
			if(speed > 0){
				speed = speed - 0.5f;
			}
			else{
				speed = 0;
			}
		}
		else if(rayHit == "none"){
			if(speed < maxSpeed){
				speed = speed + 0.5f;
			}
			else{
				speed = maxSpeed;
			}
		}
	}
	
	public virtual void setAlterWayPoints (int level)
	{
		// Levels other than 1 and 2 change nothing.
		switch(level){
		case 1:
			createEnemies1 theWall = (createEnemies1)GameObject.Find("Main Camera").GetComponent(typeof(createEnemies1));
			theWall.enemyVars[3] = theWall.enemyVars[3] + 1;
			break;
		case 2:
			createEnemies2 theWall2 = (createEnemies2)GameObject.Find("Main Camera").GetComponent(typeof(createEnemies2));
			theWall2.enemyVars[3] = theWall2.enemyVars[3] + 1;
			break;
		}
	}
}
