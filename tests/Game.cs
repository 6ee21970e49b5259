using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as a player would: the example's scene loader builds each scene, the stand-in's frame loop runs it.
static class Game
{
	public const float Frame = 1f / 30;

	// The tests' PlayerPrefs stay apart from a player's.
	static Game() { Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "atgun-tests")); }

	// A fresh start at a scene, with cleared PlayerPrefs (and the mission chosen, for scenes 7 to 19).
	public static void Start(int scene, int startLevel = 0, int seed = 1)
	{
		Engine.Reset();
		Engine.SceneLoader = Scenes.Build;
		// Seeded before the scene loads, so its scripts draw the same numbers on every run.
		UnityEngine.Random.seed = seed;
		PlayerPrefs.DeleteAll();
		// Set after DeleteAll, which would clear the chosen mission.
		if (startLevel > 0) PlayerPrefs.SetInt("startLevel", startLevel);
		Engine.Load(scene);
	}

	// A mission's battle with its briefing and mission details clicked away.
	public static artillery Battle(int mission, int seed = 1)
	{
		// Scene is mission + 7, so mission 1 is scene 8. Three frames let the briefing draw, so
		// Press finds its buttons.
		Start(mission + 7, mission + 7, seed);
		Run(Frame * 3);
		Press("briefingButton");
		Press("detailsStartButton");
		return Script<artillery>("shaftMain");
	}

	public static void Run(float seconds)
	{
		// The 1e-4 slack stops float drift adding a frame: Frame * 3 runs three frames, not four.
		// Zero runs none but still checks errors.
		for (float t = 0; t < seconds - 1e-4f; t += Frame) Engine.Frame(Frame);
		Assert.Empty(Engine.Errors);
	}

	public static void Step() { Engine.Frame(Frame); }

	// The mouse pressed at a GUI point (from the top left) for one frame, released the next, and one frame more to show what it did.
	public static void Click(float x, float y)
	{
		// GUI points count from the top, mouse positions from the bottom.
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		Key("mouse 0");
		Engine.Frame(Frame);
		Assert.Empty(Engine.Errors);
	}
	public static void Click(GUI.Drawn d) { Click(d.rect.x + d.rect.width / 2, d.rect.y + d.rect.height / 2); }

	public static void Key(string key)
	{
		Input.Hold(key, true);
		Engine.Frame(Frame);
		Input.Hold(key, false);
		Engine.Frame(Frame);
	}

	// Clicks the button drawn with this texture.
	public static void Press(string texture) { Click(Engine.Drawn.Find(d => d.kind == "button" && d.text == texture)); }

	public static List<GUI.Drawn> Drawn(string kind) { return Engine.Drawn.FindAll(d => d.kind == kind); }
	public static GUI.Drawn Button(int index) { return Drawn("button")[index]; }
	public static bool Loaded(int level) { return Engine.Events.Contains("load " + level); }

	public static T Script<T>(string objectName) where T : Component { return GameObject.Find(objectName).GetComponent<T>(); }

	// The first script of a type in the scene.
	public static T Get<T>() where T : Component
	{
		// Copies outside the scene are skipped; null when none is in it.
		foreach (GameObject g in Engine.Objects) { T c = g.GetComponent<T>(); if (c && g.inScene) return c; }
		return null;
	}
}
