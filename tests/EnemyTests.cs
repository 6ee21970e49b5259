/*
 * xUnit tests that play whole missions through the Game helper and check how trucks, tanks,
 * bunkers, buildings and spawners behave. Each test starts a fresh scene with Game.Battle or
 * Game.Start, advances time with Game.Run in frames of 1/30 s, and reads the game scripts' public
 * fields. Shells are fired by Hit, which creates the gun's bullet prefab on the target and lets
 * 0.1 s pass. Setting a lives field to zero and running one frame kills an enemy without a shell.
 * The engine state is static and shared, so the assembly turns off parallel tests.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	/// <summary>
	/// Mission 1: trucks follow their route, stop for a blocker, die from hits and escape.
	/// </summary>
	[Fact]
	public void Job17_TrucksFollowTheirRouteStopForWhatIsAheadDieAndEscape()
	{
		artillery gun = Game.Battle(1);
		createEnemies1 spawner = Game.Get<createEnemies1>();
		Game.Run(6);
		truck a = Game.Get<truck>();
		// A new truck has two lives and no lives texture shown. Its shout is set at first and is
		// cleared by the time it reaches waypoint 4, 44 s later.
		Assert.Equal(2, a.lives);
		Assert.Null(Lives(a.liveObject));
		Assert.NotNull(a.shout);
		Game.Run(44);
		Assert.Equal(4, a.wayPoint);
		Assert.Null(a.shout);
		Assert.Equal(25, a.speed);
		// A collider tagged enemy, placed 30 units ahead, brings the truck to speed 0; one frame
		// after the blocker is removed, the truck is driving faster than 10 again.
		GameObject block = new GameObject("block");
		block.tag = "enemy";
		block.AddComponent<Collider>().size = new Vector3(10, 10, 4);
		block.transform.position = a.transform.position + a.transform.forward * 30;
		Game.Run(2);
		Assert.Equal(0, a.speed);
		Object.Destroy(block);
		Game.Run(1);
		Assert.True(a.speed > 10);
		List<truck> trucks = All<truck>();
		truck b = trucks[1], c = trucks[2];
		// Two shells take a truck from 2 lives to 0. It leaves a wreck and raises the first
		// demolished counter and its hit text to 1.
		Hit(b);
		Assert.Equal(1, b.lives);
		Assert.Equal("truckLives1", Lives(b.liveObject).name);
		Hit(b);
		Assert.False(b);
		Assert.NotNull(GameObject.Find("truckWreck(Clone)"));
		Assert.Equal(1, gun.objectsDemolished[0]);
		Assert.Equal("1", gun.hitText[0].guiText.text);
		c.lives = 0;
		Game.Run(Game.Frame);
		Assert.Equal(2, gun.objectsDemolished[0]);
		// After two truck kills, the gun's fireMechanism[2] reads 4.5, checked to three decimal
		// places.
		Assert.Equal(4.5f, Game.Script<fire>("Sphere").fireMechanism[2], 3);
		Assert.Equal(0, spawner.enemyVars[3]);
		// Another 22 s takes the first truck to the end of its route. It is removed, and the
		// spawner's escape count enemyVars[3] goes from 0 to 1.
		Game.Run(22);
		Assert.False(a);
		Assert.Equal(1, spawner.enemyVars[3]);
		truck d = Game.Get<truck>();
		// Two shells land on a one-life truck in the same frame, yet the demolished counter rises
		// by one only, from 2 to 3.
		d.lives = 1;
		Object.Instantiate(gun.artiBullet, d.transform.position, Quaternion.identity);
		Hit(d);
		Assert.False(d);
		Assert.Equal(3, gun.objectsDemolished[0]);
	}

	/// <summary>
	/// Mission 6: a Panther drives to its route end, stops and fires at the gun. Hits lower its
	/// lives, and kills are counted.
	/// </summary>
	[Fact]
	public void Job18_TanksDriveToTheirEndFireAtTheGunAndDie()
	{
		artillery gun = Game.Battle(6);
		// Setting artiHits to 100 keeps the gun alive through the tanks' fire.
		gun.artiHits = 100;
		createEnemies6 spawner = Game.Get<createEnemies6>();
		Game.Run(16);
		ChaseArtilleryPanther p = Game.Get<ChaseArtilleryPanther>();
		ChaseArtillery t = Game.Get<ChaseArtillery>();
		Assert.Equal("Panthers", p.transform.parent.name);
		Assert.Equal("Tigers", t.transform.parent.name);
		Assert.NotEqual(0, p.Tracks[0].animation["trackAnim"].speed);
		Assert.True(p.audio.isPlaying);
		// After 60 s in all, the Panther stands within 8 units of its last waypoint. Its tracks
		// and sound are stopped, its top is turned to within 5 degrees of the gun, and artiHits
		// has fallen below 100.
		Game.Run(44);
		Assert.Equal("reached", p.rayHit);
		Assert.Equal(0, p.speed);
		Assert.InRange(Vector3.Distance(p.transform.position, p.wayPointSelection[3].position), 0, 8);
		Assert.Equal(0, p.Tracks[0].animation["trackAnim"].speed);
		Assert.False(p.audio.isPlaying);
		Assert.True(Aims(p.top, gun.transform.position));
		Assert.True(p.startFire > 0 && gun.artiHits < 100);
		// One shell takes the Panther to 3 lives and sets it on fire. Two shells take the Tiger to
		// 4 lives.
		Hit(p);
		Assert.Equal(3, p.lives);
		Assert.Equal("pantherLives3", Lives(p.livesObject).name);
		Assert.NotNull(p.transform.Find("flames(Clone)"));
		Hit(t);
		Hit(t);
		Assert.Equal(4, t.lives);
		Assert.Equal("tigerLives3", Lives(t.livesObject).name);
		fire gunFire = Game.Script<fire>("Sphere");
		float reload = gunFire.fireMechanism[2];
		int route = p.alterWP;
		// Killing the Panther frees its route end in altWP and shortens the gun's reload,
		// fireMechanism[2].
		p.lives = 0;
		Game.Run(Game.Frame);
		Assert.False(p);
		Assert.NotNull(GameObject.Find("tankWreck(Clone)"));
		Assert.Equal(1, gun.objectsDemolished[1]);
		Assert.Equal(0, spawner.altWP[route]);
		Assert.True(gunFire.fireMechanism[2] < reload);
		t.lives = 0;
		Game.Run(Game.Frame);
		Assert.Equal(1, gun.objectsDemolished[2]);
	}

	/// <summary>
	/// Mission 7: the hidden Panthers stay where they are. Only the one exposed by a shell through
	/// the building's weak hole turns and then fires.
	/// </summary>
	[Fact]
	public void Job19_HiddenPanthersStandStillTurnAndFireOnlyOnceExposed()
	{
		artillery gun = Game.Battle(7);
		gun.artiHits = 100;
		ChaseArtilleryPanther2 exposed = Game.Script<ChaseArtilleryPanther2>("hiddenPanther1");
		ChaseArtilleryPanther2 hidden = Game.Script<ChaseArtilleryPanther2>("hiddenPanther2");
		Vector3 at = exposed.transform.position;
		Assert.True(Aims(exposed.top, gun.transform.position));
		Assert.True(Aims(hidden.top, gun.transform.position));
		Hit(GameObject.Find("building1").transform.Find("Colliders/Cylinder002"));
		Game.Run(20);
		Assert.False(Aims(exposed.top, gun.transform.position));
		Assert.Equal(0, exposed.startFire);
		// By 41 s the exposed Panther has a fire time above 35 s, the other still has 0, and the
		// exposed one has not moved.
		Game.Run(21);
		Assert.True(exposed.startFire > 35);
		Assert.Equal(0, hidden.startFire);
		Assert.Equal(at, exposed.transform.position);
		exposed.lives = 0;
		Game.Run(Game.Frame);
		Assert.False(exposed);
		Assert.Equal(1, gun.objectsDemolished[1]);
		Assert.Equal("1", gun.hitText[1].guiText.text);
		// As with trucks, two shells at once on a one-life Panther count as one kill.
		hidden.lives = 1;
		Object.Instantiate(gun.artiBullet, hidden.transform.position, Quaternion.identity);
		Hit(hidden);
		Assert.False(hidden);
		Assert.Equal(2, gun.objectsDemolished[1]);
	}

	/// <summary>
	/// Mission 5: a bunker shows its lives at its wake time, later arms and fires rockets, and when
	/// destroyed burns on outside its parent.
	/// </summary>
	[Fact]
	public void Job20_BunkersWakeShowLivesFireRocketsAndBurnOutOfTheirParent()
	{
		artillery gun = Game.Battle(5);
		bunker b = Game.Script<bunker>("bunker1");
		Transform lives = b.transform.Find("lives");
		// The wake time bunkerVars[3] lies between 18 and 24 s. The lives indicator is hidden
		// until 0.1 s before that time and is shown 0.1 s after it.
		Assert.InRange(b.bunkerVars[3], 18, 24);
		Game.Run(b.bunkerVars[3] - Time.time - 0.1f);
		Assert.False(lives.renderer.enabled);
		Game.Run(0.2f);
		Assert.True(lives.renderer.enabled);
		Game.Run(5);
		Assert.True(b.bunkerEnabled);
		Assert.NotNull(GameObject.Find("rocket(Clone)"));
		// One hit takes the bunker from 6 lives to 5 and shows the texture bunkerLives3.
		Hit(b);
		Assert.Equal(5, b.bunkerVars[0]);
		Assert.Equal("bunkerLives3", lives.renderer.material.GetTexture("_MainTex").name);
		b.bunkerVars[0] = 1;
		// Destroying a bunker adds 2 to startWeapons[1] and 4 to artiHits. It also detaches the
		// bunker from Bunkers, which leaves one child there.
		int hits = gun.artiHits, molotovs = gun.startWeapons[1];
		Hit(b);
		Assert.False(b);
		Assert.Null(b.transform.parent);
		Assert.Equal(1, GameObject.Find("Bunkers").transform.childCount);
		Assert.NotNull(b.transform.Find("bunkerFire(Clone)"));
		Assert.Equal("bunkerDestroyed", b.renderer.material.name);
		Assert.Equal(1, gun.objectsDemolished[3]);
		Assert.Equal(molotovs + 2, gun.startWeapons[1]);
		Assert.Equal(hits + 4, gun.artiHits);
	}

	/// <summary>
	/// Mission 7: shells on the walls wear a building down from 12 lives, and then its hit scripts
	/// are removed.
	/// </summary>
	[Fact]
	public void Job21_WallHitsWearABuildingDownThenItsHitScriptsGo()
	{
		Game.Battle(7);
		attacked house = Game.Script<attacked>("building1");
		Transform walls = house.transform.Find("Colliders");
		// The lives texture shown before each hit. There is none for the first three hits; then
		// come Lives3 for four hits, Lives2 for three and Lives1 for two. For example, after 7
		// hits there are 5 lives left and buildingLives2 is shown.
		string[] shown = { null, null, null, "buildingLives3", "buildingLives3", "buildingLives3", "buildingLives3",
			"buildingLives2", "buildingLives2", "buildingLives2", "buildingLives1", "buildingLives1" };
		for (int i = 0; i < 12; i++)
		{
			Assert.Equal(shown[i], Lives(house.livesIndic.gameObject)?.name);
			// The hits cycle through walls Cube1 to Cube3, and each one takes a life.
			Hit(walls.Find("Cube" + (i % 3 + 1)));
			Assert.Equal(11 - i, house.lives);
		}
		Assert.False(house);
		Assert.Null(walls.Find("Cylinder002"));
		Assert.Null(house.transform.Find("lives"));
		for (int i = 1; i <= 5; i++) Assert.Null(walls.Find("Cube" + i).GetComponent<attackedBuilding>());
	}

	/// <summary>
	/// Mission 4, scene 11: a first wave of three Panthers, then a new wave once it is gone.
	/// </summary>
	[Fact]
	public void Job25_Mission4SendsAWaveOfPanthersAndANewOneWhenItIsGone()
	{
		Game.Start(11, 11);
		Game.Run(Game.Frame * 3);
		Assert.NotNull(Game.Get<strategyScreen>());
		Game.Press("briefingButton");
		Game.Press("detailsStartButton");
		createEnemies4 spawner = Game.Get<createEnemies4>();
		Transform panthers = GameObject.Find("Panthers").transform;
		// No Panther exists at 9.9 s. By 25.9 s there are three, sent at 10, 15 and 20 s.
		Game.Run(9.9f);
		Assert.Equal(0, panthers.childCount);
		Game.Run(16);
		Assert.Equal(3, panthers.childCount);
		// Each Panther's last waypoint is AltWP plus its route end, under wayPoints1 for ends 0
		// and 1 and under wayPoints2 for ends 2 and 3. Each end it uses is flagged as taken.
		List<ChaseArtilleryPanther> wave = All<ChaseArtilleryPanther>();
		foreach (ChaseArtilleryPanther p in wave)
		{
			Transform end = p.wayPointSelection[p.wayPointSelection.Length - 1];
			Assert.Equal("AltWP" + p.alterWP, end.name);
			Assert.Equal(p.alterWP < 2 ? "wayPoints1" : "wayPoints2", end.parent.name);
			Assert.Equal(1, spawner.altWP[p.alterWP]);
		}
		wave[0].lives = 0;
		wave[1].lives = 0;
		Game.Run(6);
		Assert.Equal(1, panthers.childCount);
		Assert.Equal(0, spawner.enemyCount[0]);
		// Once the last Panther of the wave dies, the wave count is set again to 2 or 3.
		wave[2].lives = 0;
		Game.Run(Game.Frame);
		int next = spawner.enemyCount[0];
		Assert.InRange(next, 2, 3);
		// The new wave arrives 5 s apart. The scene starts mission 4 with 8 Panthers in all, so
		// for example next = 2 leaves 8 − 3 − 2 = 3.
		Game.Run(5 * next);
		Assert.Equal(next, panthers.childCount);
		Assert.Equal(8 - 3 - next, spawner.enemyCount[1]);
	}

	/// <summary>
	/// Missions 5 to 9 each use their own subclass. Panthers and Tigers take turns, and success
	/// waits for the hidden Panthers and bunkers as well.
	/// </summary>
	[Theory]
	[InlineData(5)]
	[InlineData(6)]
	[InlineData(7)]
	[InlineData(8)]
	[InlineData(9)]
	public void Job25_Missions5To9SendPanthersAndTigersInTurnTillAllAndTheBunkersAreGone(int mission)
	{
		artillery gun = Game.Battle(mission);
		gun.artiHits = 1000;
		createEnemies4 spawner = Game.Get<createEnemies4>();
		Assert.Equal("createEnemies" + mission, spawner.GetType().Name);
		// At 16 s there is one Panther and one Tiger; 7 s later there is still just one of each.
		Game.Run(16);
		ChaseArtilleryPanther p = Game.Get<ChaseArtilleryPanther>();
		ChaseArtillery t = Game.Get<ChaseArtillery>();
		Assert.Equal("Panthers", p.transform.parent.name);
		Assert.Equal("Tigers", t.transform.parent.name);
		Game.Run(7);
		Assert.Single(All<ChaseArtilleryPanther>());
		Assert.Single(All<ChaseArtillery>());
		// With only 2 enemies left to send, killing the Tiger brings a second Panther within 1 s
		// and no new Tiger.
		spawner.enemyCount[1] = 2;
		t.lives = 0;
		Game.Run(1);
		Assert.Equal(2, All<ChaseArtilleryPanther>().Count);
		Assert.Empty(All<ChaseArtillery>());
		p.lives = 0;
		Game.Run(6);
		Assert.Single(All<ChaseArtilleryPanther>());
		Assert.Single(All<ChaseArtillery>());
		int hidden = All<ChaseArtilleryPanther2>().Count, bunkers = All<bunker>().Count;
		// Hidden Panthers exist only in missions 7 and 8, and bunkers only in missions 5, 8 and 9.
		Assert.Equal(mission == 7 || mission == 8 ? 2 : 0, hidden);
		Assert.Equal(mission == 6 || mission == 7 ? 0 : 2, bunkers);
		Game.Get<ChaseArtilleryPanther>().lives = 0;
		Game.Get<ChaseArtillery>().lives = 0;
		Game.Run(1);
		// Success is shown once the tanks, hidden Panthers and bunkers are all gone; isCompleted
		// then ends at 3 and levelCompleted is saved as the mission number.
		Assert.Equal(hidden + bunkers == 0, Game.Get<missionSuccess>() != null);
		foreach (ChaseArtilleryPanther2 h in All<ChaseArtilleryPanther2>()) h.lives = 0;
		Game.Run(1);
		Assert.Equal(bunkers == 0, Game.Get<missionSuccess>() != null);
		foreach (bunker b in All<bunker>()) b.bunkerVars[0] = 0;
		Game.Run(1);
		Assert.NotNull(Game.Get<missionSuccess>());
		Assert.Equal(3, gun.isCompleted);
		Assert.Equal(mission, PlayerPrefs.GetInt("levelCompleted"));
	}

	/// <summary>
	/// The other missions' spawners: game time does not run while the briefing is open, and the
	/// first enemy arrives at its set second, to within 0.1 s.
	/// </summary>
	[Theory]
	[InlineData(1, 5, "truckParent")]
	[InlineData(2, 6, "truckParent")]
	[InlineData(3, 10, "Panthers")]
	[InlineData(10, 10, "Tigers")]
	[InlineData(11, 5, "Tigers")]
	[InlineData(12, 10, "Tigers")]
	public void Job25_TheOtherSpawnersShowTheBriefingThenSendTheFirstEnemyOnTime(int mission, float first, string parent)
	{
		Game.Start(mission + 7, mission + 7);
		Game.Run(1);
		Assert.NotNull(Game.Get<strategyScreen>());
		// One second of frames has passed on the briefing, yet Time.time is still at most 0.1.
		Assert.InRange(Time.time, 0, 0.1f);
		Game.Press("briefingButton");
		Game.Press("detailsStartButton");
		Transform enemies = GameObject.Find(parent).transform;
		Game.Run(first - 0.1f);
		Assert.Equal(0, enemies.childCount);
		Game.Run(0.2f);
		Assert.Equal(1, enemies.childCount);
	}

	/// <summary>
	/// Smoke 30 units ahead stops a truck, but smoke 45 units ahead or 10 units behind does not. In
	/// front of a Tiger, smoke stops it and holds back its fire.
	/// </summary>
	[Fact]
	public void Smoke_AheadStopsTrucksAndTanksAndHoldsATanksFire()
	{
		Game.Battle(1);
		Game.Run(6);
		truck a = Game.Get<truck>();
		GameObject smoke = new GameObject("smoke");
		smoke.transform.parent = GameObject.Find("smokeParent").transform;
		Put(smoke, a.transform, 45);
		Game.Run(0.2f);
		Put(smoke, a.transform, -10);
		Game.Run(0.2f);
		Assert.Equal(25, a.speed);
		Put(smoke, a.transform, 30);
		Game.Run(2);
		Assert.Equal("smoke", a.rayHit);
		Assert.Equal(0, a.speed);

		artillery gun = Game.Battle(6);
		gun.artiHits = 100;
		Game.Run(31);
		ChaseArtillery t = Game.Get<ChaseArtillery>();
		// The Tiger's next shot is due within 5 s. With smoke 25 units ahead, its speed drops to
		// between −1 and 0.
		Assert.InRange(t.startFire - Time.time, 0, 5);
		smoke = new GameObject("smoke");
		smoke.transform.parent = GameObject.Find("smokeParent").transform;
		Put(smoke, t.transform, 25);
		Game.Run(2);
		Assert.InRange(t.speed, -1, 0);
		// When the shot comes due in smoke, the fire time is pushed about 15 s on and then held
		// there while the smoke stays.
		Game.Run(t.startFire - Time.time + 0.1f);
		float held = t.startFire;
		Assert.InRange(held - Time.time, 14.8f, 15);
		Game.Run(14.5f);
		Assert.Equal(held, t.startFire);
		// After the smoke is gone, the next shot is due within 3.9 to 5 s and the Tiger moves
		// again.
		Object.Destroy(smoke);
		Game.Run(1);
		Assert.InRange(t.startFire - Time.time, 3.9f, 5);
		Assert.True(t.speed > 0);
	}

	/// <summary>
	/// Mission 5: a bunker keeps all 6 lives until it is armed. That holds even after its lives
	/// indicator shows at bunkerVars[3], up to the arm time at bunkerVars[1].
	/// </summary>
	[Fact]
	public void Bunker_ShellsDoNoDamageBeforeItWakes()
	{
		Game.Battle(5);
		bunker b = Game.Script<bunker>("bunker1");
		Hit(b);
		Assert.Equal(6, b.bunkerVars[0]);
		Game.Run(b.bunkerVars[3] - Time.time + 1);
		Assert.True(b.transform.Find("lives").renderer.enabled);
		Assert.False(b.bunkerEnabled);
		Hit(b);
		Assert.Equal(6, b.bunkerVars[0]);
		Game.Run(b.bunkerVars[1] - Time.time + 0.1f);
		Assert.True(b.bunkerEnabled);
		Hit(b);
		Assert.Equal(5, b.bunkerVars[0]);
	}

	/// <summary>
	/// Mission 8: one shell in building2's Cylinder002 removes the whole building at once and
	/// leaves building1 at 12 lives.
	/// </summary>
	[Fact]
	public void Building_AHitInTheWeakHoleDestroysItAtOnce()
	{
		Game.Battle(8);
		attacked house = Game.Script<attacked>("building2"), other = Game.Script<attacked>("building1");
		Hit(house.transform.Find("Colliders/Cylinder002"));
		Assert.False(house);
		Assert.Null(house.transform.Find("Colliders/Cylinder002"));
		Assert.Null(house.transform.Find("lives"));
		Assert.Null(house.transform.Find("Colliders/Cube1").GetComponent<attackedBuilding>());
		Assert.Equal(12, other.lives);
	}

	/// <summary>
	/// Missions 1 and 2 fail once the escape count reaches 5 or 3. The test starts the count 2
	/// below the limit and moves a truck onto the wall twice.
	/// </summary>
	[Theory]
	[InlineData(1, 5)]
	[InlineData(2, 3)]
	public void Spawners_Missions1And2FailOnTooManyEscapedTrucks(int mission, int limit)
	{
		artillery gun = Game.Battle(mission);
		int[] vars = mission == 1 ? Game.Get<createEnemies1>().enemyVars : Game.Get<createEnemies2>().enemyVars;
		vars[3] = limit - 2;
		Vector3 wall = GameObject.Find("wall").transform.position;
		Game.Run(7);
		Game.Get<truck>().transform.position = wall;
		Game.Run(10);
		Assert.Equal(limit - 1, vars[3]);
		Assert.Equal(0, gun.isCompleted);
		Game.Get<truck>().transform.position = wall;
		Game.Run(10);
		Assert.Equal(limit, vars[3]);
		// Reaching the limit sets isCompleted to 3 and shows the mission-failed screen.
		Assert.Equal(3, gun.isCompleted);
		Assert.NotNull(Game.Get<missionFailed>());
	}

	/// <summary>
	/// Mission 3: after the first wave is sent, at about 21 s, the bunker's wake time is set to 30.
	/// The bunker is not armed at 29.7 s and is armed by 30.2 s.
	/// </summary>
	[Fact]
	public void Spawners_Mission3ArmsItsBunkerAfterItsFirstWave()
	{
		Game.Battle(3);
		createEnemies3 spawner = Game.Get<createEnemies3>();
		bunker b = Game.Script<bunker>("bunker1");
		Game.Run(19);
		Assert.Equal(1, spawner.enemyCount[0]);
		Assert.Equal(1, spawner.enemyCount[2]);
		Game.Run(2);
		Assert.Equal(0, spawner.enemyCount[0]);
		Assert.Equal(0, spawner.enemyCount[2]);
		Assert.Equal(30, b.bunkerVars[3]);
		Game.Run(8.7f);
		Assert.False(b.bunkerEnabled);
		Game.Run(0.5f);
		Assert.True(b.bunkerEnabled);
	}

	/// <summary>
	/// Missions 11 and 12: the bunker scripts start disabled. With the Tiger count set to 17 or 5,
	/// the first two bunkers are enabled by 11 s and are armed by 42 s; the rest stay off.
	/// </summary>
	[Theory]
	[InlineData(11, 17)]
	[InlineData(12, 5)]
	public void Spawners_Missions11And12WakeTheirBunkers(int mission, int tigersLeft)
	{
		artillery gun = Game.Battle(mission);
		gun.artiHits = 100;
		int[] count = mission == 11 ? Game.Get<createEnemies11>().enemyCount : Game.Get<createEnemies12>().enemyCount;
		List<bunker> bunkers = All<bunker>();
		Assert.All(bunkers, b => Assert.False(b.enabled));
		count[1] = tigersLeft;
		Game.Run(11);
		for (int i = 0; i < bunkers.Count; i++) Assert.Equal(i < 2, bunkers[i].enabled);
		Game.Run(31);
		for (int i = 0; i < bunkers.Count; i++) Assert.Equal(i < 2, bunkers[i].bunkerEnabled);
	}

	// A shell from the gun's own prefab, placed on what it must hit.
	static void Hit(Component target)
	{
		Object.Instantiate(Game.Script<artillery>("shaftMain").artiBullet, target.transform.position, Quaternion.identity);
		Game.Run(0.1f);
	}

	/// <summary>
	/// A negative distance places the object behind the transform.
	/// </summary>
	static void Put(GameObject thing, Transform before, float ahead) { thing.transform.position = before.position + before.forward * ahead; }
	/// <summary>
	/// Gives the main texture of the object's material, which is null while no lives texture is
	/// set.
	/// </summary>
	static Texture Lives(GameObject shown) { return shown.renderer.material.GetTexture("_MainTex"); }
	// Within 5 degrees, seen from above.
	static bool Aims(Transform t, Vector3 target)
	{
		Vector3 a = t.forward, b = target - t.position;
		// Flattening both vectors ignores pitch. 0.996 is about the cosine of 5 degrees, 0.9962.
		a.y = b.y = 0;
		return Vector3.Dot(a.normalized, b.normalized) > 0.996f;
	}

	static List<T> All<T>() where T : Component
	{
		List<T> all = new List<T>();
		// Only objects in the scene count, and they come in Engine.Objects order, which is the
		// order that indices such as trucks[1] and the bunker checks rely on.
		foreach (GameObject g in Engine.Objects) { T c = g.GetComponent<T>(); if (c && g.inScene) all.Add(c); }
		return all;
	}
}
