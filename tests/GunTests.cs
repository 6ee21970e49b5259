/*
 * Exercises the anti-tank gun battle through the engine test harness: each test opens a scene or
 * battle with Game, drives it with frames, key presses, button presses, touches and clicks, then
 * checks component fields, drawn GUI items and how many named objects are in the scene. The static
 * helpers at the end build that input. Touch taps a GUITexture's centre, Drag sends one moved
 * touch, and Aim clicks a weapon button and then the ground through Ground, which projects a world
 * point with whichever camera cam1 selects. Shoot and Kill inject hits and kills from outside the
 * gun.
 */
using UnityEngine;
using Xunit;

public class GunTests
{
	[Fact]
	public void Job09_BriefingPausesThenItsButtonsWakeTheGun()
	{
		Game.Start(9, 9);
		// Three frames let the briefing come up before its state is checked.
		Game.Run(Game.Frame * 3);
		GUIText goals = Game.Script<GUIText>("objectives");
		Assert.Equal("1.Defend A.T.Gun \n 2.Don't Let to Escape More than 2 Trucks", goals.text);
		Assert.Equal(Color.black, goals.material.color);
		// A time scale of zero shows the briefing has paused the game.
		Assert.Equal(0, Time.timeScale);
		fire gunFire = Game.Script<fire>("Sphere");
		Assert.False(gunFire.fireObject.enabled);
		Game.Press("briefingButton");
		// The briefing button swaps the strategy screen for the details page, and the gun stays
		// disabled and time stays frozen until the details start button is pressed.
		Assert.Null(GameObject.Find("strategyScreen(Clone)"));
		Assert.Contains(Engine.Drawn, d => d.text == "detailsBackground");
		artillery gun = Game.Script<artillery>("shaftMain");
		Assert.False(gun.enabled);
		Assert.Equal(0, Time.timeScale);
		Game.Press("detailsStartButton");
		Assert.True(gun.enabled && gun.GetComponent<maxRot>().enabled && Game.Script<GUITexture>("A.T.Gun").enabled);
		Assert.True(gunFire.fireObject.enabled);
		Assert.Equal(0, gunFire.fireMechanism[3]);
		// With the time scale back at 1, one second of Run must advance Time.time by one second,
		// within two decimals.
		float t = Time.time;
		Game.Run(1);
		Assert.Equal(t + 1, Time.time, 2);
	}

	[Fact]
	public void Job10_GunSetUpFollowsTheMissionAndTheScreen()
	{
		// The screen is set away from the 1440 reference width so that scaled layout can be
		// measured. The finally block restores 1440x920 for the other tests.
		Screen.width = 1280; Screen.height = 800;
		try
		{
			artillery gun = Game.Battle(9);
			Assert.Equal(9, gun.level);
			Assert.Equal(new[] { 2, 2, 1 }, gun.startWeapons);
			Assert.Equal(600, gun.objectsDemolished[4]);
			Assert.Equal(200, gun.objectsDemolished[5]);
			// Width scales by Screen.width/1440 and height by Screen.height/960: w = 227*1280/1440
			// = 201.78 and h = 95*800/960 = 79.17, so the inset starts at x = 1078.22 and y =
			// 720.83.
			float w = 227 * 1280 / 1440f, h = 95 * 800 / 960f;
			Near(new Rect(1280 - w, 800 - h, w, h), Game.Script<GUITexture>("A.T.Gun").pixelInset);
			// The smoke button is a square of side 100*1280/1440 = 88.89, placed three sides in
			// from the edge at y = 800 - 266.67 = 533.33.
			float side = 100 * 1280 / 1440f;
			Near(new Rect(1280 - side, 800 - 3 * side, side, side), Engine.Drawn.Find(d => d.text == "smokeButton").rect);
			// The labels show the mission 9 starting stock of each special weapon.
			Assert.Equal(new[] { "2", "2", "1" }, Game.Drawn("label").ConvertAll(d => d.text).ToArray());
			foreach (GameObject score in gun.hitText)
			{
				Assert.Equal("0", score.guiText.text);
				// Each score panel is 189 reference pixels wide, giving 168 at this width.
				Assert.Equal(189 * 1280 / 1440f, score.guiTexture.pixelInset.width, 2);
			}
		}
		finally { Screen.width = 1440; Screen.height = 920; }
	}

	[Fact]
	public void Job11_SpaceOrATouchOnTheFireButtonFiresThenReloads()
	{
		Game.Start(8, 8);
		Game.Run(Game.Frame * 3);
		fire gunFire = Game.Script<fire>("Sphere");
		// Until the briefing is dismissed, neither a tap on the fire button nor space may fire a
		// shell.
		Touch(gunFire.fireObject);
		Game.Key("space");
		Assert.Equal(0, Count("shell(Clone)"));
		Game.Press("briefingButton");
		Game.Press("detailsStartButton");
		Game.Key("space");
		Rigidbody shell = GameObject.Find("shell(Clone)").rigidbody;
		// The shell leaves along the gun's forward direction at a speed of 250.
		Near(gunFire.transform.forward * 250, shell.velocity);
		Assert.True(gunFire.audio.isPlaying && gunFire.transform.parent.audio.isPlaying);
		Assert.Equal(1, Count("muzzleFlash(Clone)"));
		// fireMechanism[1] holds the time the reload ends, which is 5 seconds after the shot.
		Assert.Equal(5, gunFire.fireMechanism[1] - Time.time, 1);
		Assert.True(GameObject.Find("reloadText").guiText.enabled);
		Assert.True(GameObject.Find("reloadBar").guiTexture.pixelInset.width < 141);
		// During the reload, space and a tap are both ignored, the button shows its loading
		// texture and only the first shell exists.
		Game.Key("space");
		Touch(gunFire.fireObject);
		Assert.Equal("fireButtonLoading", gunFire.fireObject.texture.name);
		Assert.Equal(1, Count("shell(Clone)"));
		// After the 5 second reload the text hides, the button is ready again and the first shell
		// has already removed itself.
		Game.Run(5);
		Assert.False(GameObject.Find("reloadText").guiText.enabled);
		Assert.Equal("fireButtonReady", gunFire.fireObject.texture.name);
		Assert.Equal(0, Count("shell(Clone)"));
		Touch(gunFire.fireObject);
		Assert.Equal(1, Count("shell(Clone)"));
	}

	[Fact]
	public void Job12_ATouchDragTurnsTheGunWithinTenDegreesOfElevation()
	{
		Transform shaft = Game.Battle(1).transform;
		// One drag of (1000, 1000) gives 3 degrees of yaw and -2 degrees of pitch (358).
		Drag(1000, 1000);
		Assert.Equal(3, shaft.localEulerAngles.y, 2);
		Assert.Equal(358, shaft.localEulerAngles.x, 2);
		// A drag of 10000 would give -20 degrees of pitch but stops at -10 (350). The next drag of
		// -20000 would give +40 from there but stops at +10. Its -2000 horizontal takes the yaw
		// from 3 to -3 (357).
		Drag(0, 10000);
		Assert.Equal(350, shaft.localEulerAngles.x, 2);
		Drag(-2000, -20000);
		Assert.Equal(10, shaft.localEulerAngles.x, 2);
		Assert.Equal(357, shaft.localEulerAngles.y, 2);
		// A stationary touch, even with a delta, does not turn the gun.
		Input.touches = new[] { new Touch { deltaPosition = new Vector2(1000, 1000), phase = TouchPhase.Stationary } };
		Game.Step();
		Assert.Equal(10, shaft.localEulerAngles.x, 2);
	}

	[Fact]
	public void Job13_SpecialWeaponsFlyToTheClickedGround()
	{
		artillery gun = Game.Battle(3);
		Aim(gun, "smokeButton", new Vector3(0, 0, 100));
		Near(new Vector3(0, 0, 100), gun.target.position);
		Vector3 v = GameObject.Find("smokeGrenade(Clone)").rigidbody.velocity;
		// The grenade is thrown at 45 degrees: its vertical speed equals its horizontal speed.
		Assert.Equal(1, v.y / new Vector3(v.x, 0, v.z).magnitude, 1);
		Assert.Equal(3, gun.startWeapons[0]);
		// A ground point only 3 units away still launches and costs one smoke.
		Aim(gun, "smokeButton", new Vector3(0, 0, 3));
		Assert.Equal(2, gun.startWeapons[0]);
		// The run of one second separates the launches.
		Game.Run(1);
		Aim(gun, "molotovButton", new Vector3(30, 0, 120));
		Assert.Equal(1, Count("molotov(Clone)"));
		Assert.Equal(0, gun.startWeapons[1]);
		// In sight view the first-person camera and crosshair take over, so the next Aim projects
		// through camFPS.
		Game.Press("sightViewButton");
		Assert.True(gun.camFPS.enabled && !gun.camMain.enabled && gun.crossTexture.guiTexture.enabled);
		Aim(gun, "bombButton", new Vector3(-20, 0, 150));
		Assert.Equal(-20, gun.target.position.x, 1);
		// The bomber appears at weaponsTransforms[3] and the parabomb 155 units above the target.
		Assert.True(Vector3.Distance(gun.weaponsTransforms[3].position, GameObject.Find("bomber(Clone)").transform.position) < 3);
		Assert.True(Vector3.Distance(gun.target.position + new Vector3(0, 155, 0), GameObject.Find("paraBomb(Clone)").transform.position) < 1);
		Assert.Equal(0, gun.startWeapons[2]);
		Game.Press("mainViewButton");
		Assert.True(gun.camMain.enabled && !gun.camFPS.enabled && !gun.crossTexture.guiTexture.enabled);
	}

	[Fact]
	public void Job14_SmokeGrenadeSpinsThenSmokesUnderSmokeParentForItsTime()
	{
		artillery gun = Game.Battle(1);
		Aim(gun, "smokeButton", new Vector3(0, 0, 100));
		Transform grenade = GameObject.Find("smokeGrenade(Clone)").transform;
		// After one second the grenade is still in flight and turns between steps. By about five
		// seconds it has landed, stops turning, and sits under weaponsTransforms[5] with the smoke
		// as its child.
		Game.Run(1);
		Quaternion r = grenade.rotation;
		Game.Step();
		Assert.NotEqual(r, grenade.rotation);
		Game.Run(4);
		Transform smoke = GameObject.Find("smoke(Clone)").transform;
		Assert.Same(grenade, smoke.parent);
		Assert.Same(gun.weaponsTransforms[5], grenade.parent);
		r = grenade.rotation;
		Game.Step();
		Assert.Equal(r, grenade.rotation);
		ParticleEmitter puff = smoke.particleEmitter;
		float size = puff.minEmission;
		// By about 13 seconds the smoke emission has grown. About 7 seconds later it stops
		// emitting.
		Game.Run(8);
		Assert.True(puff.minEmission > size && puff.maxEmission > size && puff.emit);
		Game.Run(7);
		Assert.False(puff.emit);
	}

	[Fact]
	public void Job15_MolotovSticksToATruckThatBurnsSixSecondsLater()
	{
		artillery gun = Game.Battle(1);
		// Seven seconds lets the first truck of mission 1 appear.
		Game.Run(7);
		Transform truck = GameObject.Find("truck(Clone)").transform;
		// The molotov is dropped 3 units above the truck at a downward speed of 20, so it hits
		// within 0.2 seconds and leaves its fire attached to the truck.
		Shoot("molotov", truck.position + new Vector3(0, 3, 0), new Vector3(0, -20, 0));
		Game.Run(0.2f);
		Assert.Equal(0, Count("molotov(Clone)"));
		Assert.Same(truck, GameObject.Find("molotovFire(Clone)").transform.parent);
		// The truck counts as demolished only between 5.7 and 6.2 seconds after the hit. Unity's
		// bool conversion of the destroyed truck is then false.
		Game.Run(5.5f);
		Assert.Equal(0, gun.objectsDemolished[0]);
		Game.Run(0.5f);
		Assert.Equal(1, gun.objectsDemolished[0]);
		Assert.False(truck);
		Assert.Equal(1, Count("molotovFlames(Clone)"));
	}

	[Fact]
	public void Job16_ParabombFallsAndBlastsWithinTwentyFive()
	{
		artillery gun = Game.Battle(3);
		Aim(gun, "bombButton", new Vector3(0, 0, 15));
		Transform bomber = GameObject.Find("bomber(Clone)").transform, bomb = GameObject.Find("paraBomb(Clone)").transform;
		Vector3 to = gun.target.position - bomber.position;
		// The bomber flies toward the target: the horizontal components of its heading and of the
		// line to the target point the same way to within a dot product of 0.99.
		Assert.True(Vector3.Dot(new Vector3(bomber.forward.x, 0, bomber.forward.z).normalized, new Vector3(to.x, 0, to.z).normalized) > 0.99f);
		float away = to.magnitude;
		Vector3 from = bomber.position;
		Game.Run(2);
		Assert.True(Vector3.Distance(bomber.position, gun.target.position) < away);
		Assert.True(Vector3.Dot((bomber.position - from).normalized, new Vector3(to.x, 0, to.z).normalized) > 0.99f);
		// Within 2 seconds the bomb has fallen more than 15 units from its drop height of 155.
		Assert.True(bomb.position.y < 155 - 15);
		Game.Run(15);
		Assert.False(bomb);
		// The blast near the gun leaves it with 8 lives. The bomb sets off three explosions on the
		// ground, each 40 units horizontally from the target point.
		Assert.Equal(8, gun.artiHits);
		Assert.Equal("gunLives8", gun.missionState[3].guiTexture.texture.name);
		var blasts = Engine.Objects.FindAll(g => g.inScene && g.name == "explosion(Clone)");
		Assert.Equal(3, blasts.Count);
		foreach (GameObject b in blasts)
		{
			Assert.Equal(40, new Vector3(b.transform.position.x, 0, b.transform.position.z - 15).magnitude, 0);
			Assert.Equal(0, b.transform.position.y, 2);
		}
		Game.Run(3);
		Assert.False(bomber);
	}

	[Fact]
	public void Job22_EnemyShellsAndRocketsCostTheGunLives()
	{
		artillery gun = Game.Battle(1);
		// A shell at height 8 costs one life and a rocket two, taking the lives from 10 to 9 and
		// then 7. A shell at height 2 costs two more, leaving 5.
		Shoot("enemyShell", new Vector3(0, 8, 20), new Vector3(0, 0, -100));
		Game.Run(0.5f);
		Assert.Equal(9, gun.artiHits);
		Assert.Equal("gunLives9", gun.missionState[3].guiTexture.texture.name);
		Assert.Equal(0, Count("enemyShell(Clone)"));
		Assert.Equal(1, Count("explosion(Clone)"));
		Shoot("rocket", new Vector3(0, 8, 20), new Vector3(0, 0, -100));
		Game.Run(0.5f);
		Assert.Equal(7, gun.artiHits);
		Assert.Equal("gunLives7", gun.missionState[3].guiTexture.texture.name);
		Assert.Equal(0, Count("rocket(Clone)"));
		// The rocket hit parents a fire object under the particles object.
		Assert.Equal("particles", GameObject.Find("fire").transform.parent.name);
		Shoot("enemyShell", new Vector3(0, 2, 20), new Vector3(0, 0, -100));
		Game.Run(0.5f);
		Assert.Equal(5, gun.artiHits);
		// isCompleted stays 0 while lives remain.
		Assert.Equal(0, gun.isCompleted);
	}

	[Fact]
	public void Job23_ShellFlamesWhereItHitsAndGoesAfterTwoSeconds()
	{
		Game.Battle(1);
		GameObject wall = new GameObject("target");
		// The wall is 2 deep and centred at z = 100, so its near face is at z = 99 and the flames
		// appear there.
		wall.AddComponent<Collider>().size = new Vector3(20, 20, 2);
		wall.transform.position = new Vector3(0, 3, 100);
		Game.Key("space");
		Game.Run(0.5f);
		Assert.Equal(0, Count("shell(Clone)"));
		Vector3 hit = GameObject.Find("flames(Clone)").transform.position;
		Assert.Equal(99, hit.z, 1);
		Object.Destroy(wall);
		// After the wall is gone and the 5 second reload has passed, a shell that hits nothing
		// lasts about 2 seconds: it is present at 1.9 and gone by 2.1.
		Game.Run(5);
		Game.Key("space");
		Game.Run(1.9f);
		Assert.Equal(1, Count("shell(Clone)"));
		Game.Run(0.2f);
		Assert.Equal(0, Count("shell(Clone)"));
	}

	[Fact]
	public void Job24_TankKillsCutTheReloadThenAddAMolotovAndRepair()
	{
		artillery gun = Game.Battle(4);
		fire gunFire = Game.Script<fire>("Sphere");
		// Starting from 5 lives lets the repair of four show as 9.
		gun.artiHits = 5;
		// Seventeen seconds lets the first panther of mission 4 appear.
		Game.Run(17);
		Kill();
		// Each tank kill takes 10% off the reload: 5 becomes 4.5 and then 4.05. The first kill
		// shows the fire power status. The second kill also adds a molotov (2 to 3) and repairs
		// four lives.
		Assert.Equal(4.5f, gunFire.fireMechanism[2], 3);
		Assert.Equal("statusFirePower", GameObject.Find("statusText(Clone)").guiTexture.texture.name);
		Assert.Equal(2, gun.startWeapons[1]);
		Kill();
		Assert.Equal(4.05f, gunFire.fireMechanism[2], 3);
		Assert.Equal(3, gun.startWeapons[1]);
		Assert.Equal(9, gun.artiHits);
		Assert.Equal("gunLives9", gun.missionState[3].guiTexture.texture.name);
		Assert.Equal(2, gun.objectsDemolished[1]);
		Assert.Contains(Engine.Objects, g => g.inScene && g.name == "statusText(Clone)" && g.guiTexture.texture.name == "statusMolotovRepair");
	}

	[Fact]
	public void Rule_TheMissionFailsAtNoLives()
	{
		artillery gun = Game.Battle(1);
		// With 2 lives, either a rocket or a low shell leaves 0. The mission then fails, freezes
		// time and draws the failed background.
		gun.artiHits = 2;
		Shoot("rocket", new Vector3(0, 8, 20), new Vector3(0, 0, -100));
		Game.Run(0.5f);
		Assert.Equal(0, gun.artiHits);
		Assert.NotEqual(0, gun.isCompleted);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains(Engine.Drawn, d => d.text == "failedBackground");
		gun = Game.Battle(1);
		gun.artiHits = 2;
		Shoot("enemyShell", new Vector3(0, 2, 20), new Vector3(0, 0, -100));
		Game.Run(0.5f);
		Assert.Equal(0, gun.artiHits);
		Assert.NotEqual(0, gun.isCompleted);
		Assert.Contains(Engine.Drawn, d => d.text == "failedBackground");
	}

	[Fact]
	public void Rule_ReloadIsNoLongerCutOnceBelowTheMissionFloor()
	{
		artillery gun = Game.Battle(9);
		fire gunFire = Game.Script<fire>("Sphere");
		for (int i = 0; i < 20; i++)
		{
			// Setting doubleHit[0] to 2 before each call makes calculateFirePower apply a reload
			// cut twenty times.
			gun.doubleHit[0] = 2;
			gun.calculateFirePower(0);
		}
		float floor = gun.levelBasedSpeed(9), reload = gunFire.fireMechanism[2];
		// The last cut can leave the reload at most 10% under levelBasedSpeed(9), and no further
		// cut follows.
		Assert.InRange(reload, floor * 0.9f, floor);
		// A doubleHit[1] entry also leaves the reload unchanged once it is under the floor.
		gun.doubleHit[1] = 1;
		gun.calculateFirePower(0);
		Assert.Equal(reload, gunFire.fireMechanism[2]);
	}

	[Fact]
	public void Rule_BunkerKillGivesTwoMolotovsAndFourLivesUpToFourteen()
	{
		artillery gun = Game.Battle(5);
		gun.artiHits = 8;
		bunker[] bunkers = { Game.Script<bunker>("bunker1"), Game.Script<bunker>("bunker2") };
		// Setting bunkerVars[0] to zero destroys the bunker within one frame.
		bunkers[0].bunkerVars[0] = 0;
		Game.Run(Game.Frame);
		Assert.Equal(4, gun.startWeapons[1]);
		// The first bunker adds two molotovs (2 to 4) and four lives (8 to 12). The second would
		// reach 16 lives but stops at 14.
		Assert.Equal(12, gun.artiHits);
		Assert.Equal(1, gun.objectsDemolished[3]);
		bunkers[1].bunkerVars[0] = 0;
		Game.Run(Game.Frame);
		Assert.Equal(6, gun.startWeapons[1]);
		Assert.Equal(14, gun.artiHits);
		Assert.Equal("gunLives14", gun.missionState[3].guiTexture.texture.name);
	}

	[Fact]
	public void Rule_OutOfRangeOrOutOfStockFiresNothing()
	{
		artillery gun = Game.Battle(1);
		// An out-of-range smoke point still moves the target but throws nothing. Molotov and bomb
		// at zero stock throw nothing either, so the stock stays {2, 0, 0}.
		Aim(gun, "smokeButton", new Vector3(0, 0, 300));
		Assert.Equal(300, gun.target.position.z, 1);
		Aim(gun, "molotovButton", new Vector3(0, 0, 100));
		Aim(gun, "bombButton", new Vector3(0, 0, 100));
		Assert.Equal(new[] { 2, 0, 0 }, gun.startWeapons);
		Assert.Equal(1, gun.touchedState);
		Game.Run(1);
		Assert.Equal(0, Count("smokeGrenade(Clone)") + Count("molotov(Clone)") + Count("bomber(Clone)") + Count("paraBomb(Clone)"));
	}

	[Fact]
	public void Rule_AFourthSmokeWaitsForOneToGo()
	{
		artillery gun = Game.Battle(3);
		Aim(gun, "smokeButton", new Vector3(0, 0, 100));
		Game.Run(2);
		Aim(gun, "smokeButton", new Vector3(20, 0, 100));
		Aim(gun, "smokeButton", new Vector3(40, 0, 100));
		Game.Run(6);
		// Three landed smokes sit under weaponsTransforms[5].
		Assert.Equal(3, gun.weaponsTransforms[5].childCount);
		// A fourth smoke is refused while three are out: the stock stays 1 and only three grenades
		// exist.
		Aim(gun, "smokeButton", new Vector3(0, 0, 150));
		Assert.Equal(1, gun.startWeapons[0]);
		Assert.Equal(3, Count("smokeGrenade(Clone)"));
		Game.Run(22);
		Assert.Equal(2, gun.weaponsTransforms[5].childCount);
		// Once one smoke has gone, a ground click alone throws the waiting fourth smoke, since the
		// weapon is still chosen.
		Ground(gun, new Vector3(0, 0, 150));
		Assert.Equal(0, gun.startWeapons[0]);
		Assert.Equal(3, Count("smokeGrenade(Clone)"));
	}

	/// <summary>
	/// Positions match within 0.01 units.
	/// </summary>
	static void Near(Vector3 a, Vector3 b) { Assert.True(Vector3.Distance(a, b) < 0.01f, a + " != " + b); }
	/// <summary>
	/// x, y and width are compared as a vector and height to two decimals.
	/// </summary>
	static void Near(Rect a, Rect b) { Near(new Vector3(a.x, a.y, a.width), new Vector3(b.x, b.y, b.width)); Assert.Equal(a.height, b.height, 2); }

	/// <summary>
	/// Only scene objects count. Prefab assets with the same name are excluded.
	/// </summary>
	static int Count(string name) { return Engine.Objects.FindAll(g => g.inScene && g.name == name).Count; }

	static void Shoot(string prefab, Vector3 from, Vector3 velocity)
	{
		Object.Instantiate(Engine.Objects.Find(g => g.isPrefab && g.name == prefab), from, Quaternion.identity).rigidbody.velocity = velocity;
	}

	static void Touch(GUITexture button)
	{
		Rect r = button.screenRect;
		// A touch ends on the button's centre. The second step with no touches makes the tap a
		// single release.
		Input.touches = new[] { new Touch { position = new Vector2(r.x + r.width / 2, r.y + r.height / 2), phase = TouchPhase.Ended } };
		Game.Step();
		Input.touches = new Touch[0];
		Game.Step();
	}

	static void Drag(float x, float y)
	{
		// The moved touch lasts one step and is then cleared, so the next step sees no drag.
		Input.touches = new[] { new Touch { deltaPosition = new Vector2(x, y), phase = TouchPhase.Moved } };
		Game.Step();
		Input.touches = new Touch[0];
	}

	// The weapon's button held and released on its popup fire button, then a click where the camera in use sees the ground point.
	static void Aim(artillery gun, string weapon, Vector3 ground)
	{
		Game.Click(Engine.Drawn.Find(d => d.kind == "repeat" && d.text == weapon));
		Ground(gun, ground);
	}

	static void Ground(artillery gun, Vector3 point)
	{
		// The viewport y is flipped because the click position is measured from the top of the
		// screen.
		Vector3 v = (gun.cam1 ? gun.camMain : gun.camFPS).WorldToViewportPoint(point);
		Game.Click(v.x * Screen.width, (1 - v.y) * Screen.height);
	}

	static void Kill()
	{
		// Zero lives makes the first panther die within the next frame.
		Game.Get<ChaseArtilleryPanther>().lives = 0;
		Game.Run(Game.Frame);
	}
}
