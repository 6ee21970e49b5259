/*
 * Checks what happens around a battle: success, failure, pause, rating, a sky viewer and a result
 * screen, plus the timed self-removal of short-lived effect objects. Succeed drives a mission 1
 * battle to success after presetting scores and PlayerPrefs. Moving and Music return the audio
 * sources that pause and failure must silence. Store is the event text a rate button must post.
 */
using UnityEngine;
using Xunit;

public class ScreenTests
{
	const string Store = "url market://details?id=com.example.ATGun";

	[Fact]
	public void Job26_SuccessStopsTheGameSavesProgressShowsScoresAndContinueAsksForARating()
	{
		artillery gun = Succeed("no", 0);
		Assert.Equal(0, Time.timeScale);
		// Success removes maxRot, saves progress 1 from 0 and shows the four preset scores.
		Assert.Null(gun.GetComponent<maxRot>());
		Assert.Equal(1, PlayerPrefs.GetInt("levelCompleted"));
		Assert.Equal(new[] { "4", "3", "2", "1" }, Game.Drawn("label").ConvertAll(d => d.text));
		float t = Time.time;
		Game.Run(1);
		// Time stays frozen while the result is shown.
		Assert.Equal(t, Time.time);
		// For a player not yet rated, continue replaces the success screen with the rating screen
		// instead of loading the missions.
		Game.Press("continueButton");
		Assert.Null(Game.Get<missionSuccess>());
		Assert.NotNull(Game.Get<ratingScreen>());
		Assert.Contains(Engine.Drawn, d => d.text == "rateBackground");
		Assert.False(Game.Loaded(5));
	}

	[Fact]
	public void Rule_ProgressIsSavedOnlyWhenHigherNoPauseOverTheResultAndARatedPlayerGoesToTheMissions()
	{
		Succeed("yes", 5);
		// A stored 5 is kept after completing mission 1.
		Assert.Equal(5, PlayerPrefs.GetInt("levelCompleted"));
		// Escape over the result screen opens no pause screen.
		Game.Key("escape");
		Game.Step();
		Assert.Null(Game.Get<pauseScreen>());
		Game.Press("continueButton");
		Assert.Null(Game.Get<ratingScreen>());
		Assert.True(Game.Loaded(5));
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData("failedMenuButton", 5)]
	[InlineData("failedRetryButton", 7)]
	public void Job27_FailureStopsTheGameSilencesTheEnemiesAndItsButtonsLoad(string button, int scene)
	{
		artillery gun = Game.Battle(4);
		AudioSource engine = Moving(), music = Music();
		gun.artiHits = 1;
		// The shell starts 12 units behind, 2 units high, moving +z at 60, and hits a gun left
		// with 1 life.
		GameObject shell = (GameObject)Object.Instantiate(Prefab("enemyShell"), new Vector3(0, 2, -12), Quaternion.identity);
		shell.rigidbody.velocity = new Vector3(0, 0, 60);
		Game.Run(0.5f);
		Assert.True(gun.artiHits <= 0);
		Assert.NotNull(Game.Get<missionFailed>());
		Assert.Equal(0, Time.timeScale);
		// Failure mutes the panther engine and stops the camera's music.
		Assert.True(engine.mute);
		Assert.False(music.isPlaying);
		Game.Press(button);
		Assert.True(Game.Loaded(scene));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Job28_EscapePausesAndMutesRateOpensTheStoreResumeBringsAllBackMenuLeaves()
	{
		artillery gun = Game.Battle(4);
		AudioSource engine = Moving(), music = Music();
		GUITexture fireButton = GameObject.Find("fireButton").guiTexture;
		Game.Key("escape");
		Game.Step();
		Assert.NotNull(Game.Get<pauseScreen>());
		Assert.Equal(0, Time.timeScale);
		Assert.True(engine.mute);
		Assert.False(music.isPlaying);
		// Pausing also disables aiming and the fire button, and resuming brings all of them back.
		Assert.False(gun.GetComponent<maxRot>().enabled || fireButton.enabled);
		Game.Press("pauseRateButton");
		Assert.Contains(Store, Engine.Events);
		Game.Press("pauseResumeButton");
		Assert.Null(Game.Get<pauseScreen>());
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, gun.isCompleted);
		Assert.True(gun.GetComponent<maxRot>().enabled && fireButton.enabled);
		Assert.False(engine.mute);
		Assert.True(music.isPlaying);
		Game.Key("escape");
		Game.Step();
		Game.Press("pauseMenuButton");
		Assert.True(Game.Loaded(5));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Job28_ResumeBringsTheTruckEnginesBack()
	{
		Game.Battle(1);
		Game.Run(6);
		AudioSource engine = Game.Get<truck>().audio;
		Assert.True(engine.isPlaying);
		Game.Key("escape");
		Game.Step();
		Game.Press("pauseResumeButton");
		Assert.True(engine.isPlaying && !engine.mute);
	}

	[Theory]
	[InlineData("rateNowButton", "yes")]
	[InlineData("rateLaterButton", "no")]
	public void Job29_RatingScreenRateOrLaterGoesToTheMissions(string button, string rated)
	{
		Succeed("no", 0);
		Game.Press("continueButton");
		Game.Press(button);
		// Only rate now posts the store event. Each button stores its own rated value.
		Assert.Equal(button == "rateNowButton", Engine.Events.Contains(Store));
		Assert.Equal(rated, PlayerPrefs.GetString("rated"));
		Assert.True(Game.Loaded(5));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Job30_ShortLivedEffectsRemoveThemselvesOnTheirTimingAndTheWindmillTurns()
	{
		artillery gun = Game.Battle(1);
		// no trucks, so that nothing ends the mission meanwhile
		Game.Get<createEnemies1>().enabled = false;
		Transform mill = GameObject.Find("windmill").transform;
		float z = mill.localEulerAngles.z;
		Game.Run(0.5f);
		// The windmill turns 60 degrees in 0.5 seconds. Adding 360 before the modulo keeps the
		// difference positive across the wrap.
		Assert.Equal(60, (mill.localEulerAngles.z - z + 360) % 360, 0);
		string[] names = { "muzzleFlash", "rateSound", "truckWreck", "tankWreck", "flames", "bunkerFire", "explosionSound", "germanShout", "pantherShout", "tigerShout" };
		// Each entry is an effect's lifetime in seconds. The four sound effects get their clip
		// lengths after a step.
		float[] lives = { 2.5f, 3, 6, 10, 15, 25, 0, 0, 0, 0 };
		GameObject[] made = new GameObject[names.Length];
		float t0 = Time.time;
		for (int i = 0; i < names.Length; i++) made[i] = (GameObject)Object.Instantiate(Prefab(names[i]), new Vector3(0, 0, 100), Quaternion.identity);
		// The status display must lose its runStatusText and audio after 2 seconds, while its
		// object stays.
		gun.statusDisplay(6, gun.statusAudio[0]);
		GameObject status = gun.statusTexts[0].gameObject;
		Game.Step();
		for (int i = 6; i < names.Length; i++) lives[i] = made[i].audio.clip.length;
		ParticleEmitter[] fires = { made[2].transform.Find("tankFire").particleEmitter, made[3].transform.Find("tankFire").particleEmitter, made[5].GetComponent<ParticleEmitter>() };
		float[] firesOut = { 3.2f, 5, 12 };
		int[] owner = { 2, 3, 5 };
		while (Time.time - t0 < 26)
		{
			Game.Run(0.25f);
			float t = Time.time - t0;
			for (int i = 0; i < names.Length; i++)
				if (System.Math.Abs(t - lives[i]) > 0.1f) Assert.True(t < lives[i] == (made[i] != null), names[i] + " at " + t);
			for (int i = 0; i < fires.Length; i++)
				if (System.Math.Abs(t - firesOut[i]) > 0.1f && t < lives[owner[i]]) Assert.True(t < firesOut[i] == fires[i].emit, names[owner[i]] + " fire at " + t);
			if (System.Math.Abs(t - 2) > 0.1f) Assert.True(t < 2 == (status.GetComponent<runStatusText>() != null || status.audio != null), "status at " + t);
		}
		Assert.NotNull(status);
	}

	[Fact]
	public void Job31_SkyViewerShowsTheNextSkyOnFireOrJumpAndEscapeFreesTheCursor()
	{
		Game.Start(23);
		Game.Step();
		Logic viewer = Game.Get<Logic>();
		Assert.Equal(viewer.skies[0].name, viewer.skyNameGuiText.text);
		// The viewer starts on skies[0] with the cursor locked and hidden.
		Assert.True(Screen.lockCursor && !Screen.showCursor);
		Game.Key("mouse 0");
		Assert.Same(viewer.skies[1], RenderSettings.skybox);
		Assert.Equal(viewer.skies[1].name, viewer.skyNameGuiText.text);
		Game.Key("space");
		// Two jumps from skies[1] wrap back to skies[0].
		Game.Key("space");
		Assert.Same(viewer.skies[0], RenderSettings.skybox);
		Assert.Equal(viewer.skies[0].name, viewer.skyNameGuiText.text);
		Game.Key("escape");
		Assert.True(!Screen.lockCursor && Screen.showCursor);
	}

	[Fact]
	public void Job32_ResultScreenShowsThePantherAndBunkerScoresAndItsButtonLoadsTheMenu()
	{
		Game.Start(22);
		Game.Script<artillery>("shaftMain").objectsDemolished = new[] { 9, 5, 7, 2, 0, 0 };
		Game.Step();
		// The first and third labels show 30 rather than the raw counts 9 and 7, while the second
		// and fourth show 5 and 2 unchanged.
		Assert.Equal(new[] { "30", "5", "30", "2" }, Game.Drawn("label").ConvertAll(d => d.text));
		Game.Press("resultButton");
		Assert.True(Game.Loaded(1));
	}

	static artillery Succeed(string rated, int completed)
	{
		artillery gun = Game.Battle(1);
		PlayerPrefs.SetString("rated", rated);
		if (completed > 0) PlayerPrefs.SetInt("levelCompleted", completed);
		// The preset scores are 4, 3, 2 and 1.
		for (int i = 0; i < 4; i++) gun.objectsDemolished[i] = 4 - i;
		// Setting enemyVars[1] to 12 makes the battle report isCompleted 3 within three frames.
		Game.Get<createEnemies1>().enemyVars[1] = 12;
		Game.Run(Game.Frame * 3);
		Assert.Equal(3, gun.isCompleted);
		Assert.NotNull(Game.Get<missionSuccess>());
		return gun;
	}

	// The first panther of mission 4, driving with its engine sound, and the battle music.
	static AudioSource Moving()
	{
		// Fourteen seconds lets the panther drive in.
		Game.Run(14);
		AudioSource engine = Game.Get<ChaseArtilleryPanther>().audio;
		Assert.True(engine.isPlaying);
		return engine;
	}

	static AudioSource Music()
	{
		AudioSource music = GameObject.Find("Main Camera").audio;
		Assert.True(music.isPlaying);
		return music;
	}

	/// <summary>
	/// Finds the prefab asset, not a scene instance, by exact name.
	/// </summary>
	static GameObject Prefab(string name) { return Engine.Objects.Find(g => g.isPrefab && g.name == name); }
}
