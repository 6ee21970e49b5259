/*
 * Resets the engine, fixes the random seed, gives Scenes.Build to the engine as its scene loader,
 * and loads the scene numbered by the first argument (0 if there is none), then runs one frame and
 * prints it. Each input line is split into words. wait, click, key and drag become engine frames,
 * with mouse, key or touch state set through Input. Show then lists the GUI draws, the visible GUI
 * texts and HUD textures, the enemies seen by the enabled camera, and the events raised since the
 * last listing. Events is shared with the engine: Show clears it after printing, and a quit event
 * ends the loop.
 */
using System;
using System.Globalization;
using UnityEngine;

// The host: runs frames of 1/30 s from typed commands and prints what is on the screen after each (a press: down, up, one more frame to show its effect).
const float dt = 1 / 30f;
bool quit = false;
Engine.Reset();
// A fixed seed makes UnityEngine.Random give the same sequence on every run, so the same command
// list prints the same output.
UnityEngine.Random.seed = 1;
Engine.SceneLoader = Scenes.Build;
Engine.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
// Running one frame before the first listing lets the loaded scripts run Start, Update and OnGUI,
// so Show has draws to print.
Engine.Frame(dt);
Show("start");
string line;
while (!quit && (line = Console.ReadLine()) != null)
{
    string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (a.Length == 0) continue;
    Func<int, float> num = i => float.Parse(a[i], CultureInfo.InvariantCulture);
    switch (a[0])
    {
        case "wait":
            // "wait 2" runs round(2 / (1/30)) = 60 frames. The loop stops early once a frame has
            // raised the quit event, which stays in Events until Show clears it.
            for (int i = (int)Math.Round(num(1) / dt); i > 0 && !Engine.Events.Contains("quit"); i--) Engine.Frame(dt);
            break;
        case "click":
            // Commands give y from the top of the screen, as GUI rectangles do, while
            // Input.mousePosition counts from the bottom, so "click 100 50" puts the mouse at y =
            // Screen.height - 50.
            Input.mousePosition = new Vector3(num(1), Screen.height - num(2), 0);
            Press("mouse 0");
            break;
        case "key":
            Press(a[1].ToLowerInvariant());
            break;
        case "drag":
            // Without a duration the whole drag happens in one frame. "drag 90 0 1" gives round(1
            // * 30) = 30 frames that each move 3 pixels, with the touch walking out from the
            // screen centre.
            int frames = Math.Max(1, (int)Math.Round((a.Length > 3 ? num(3) : 0) / dt));
            float dx = num(1) / frames, dy = num(2) / frames;
            for (int i = 1; i <= frames; i++)
            {
                Input.touches = new[] { new Touch { position = new Vector2(Screen.width / 2f + dx * i, Screen.height / 2f + dy * i), deltaPosition = new Vector2(dx, dy), phase = TouchPhase.Moved } };
                Engine.Frame(dt);
            }
            // Clearing the touches after the last frame stops later commands from seeing a finger
            // that is still down.
            Input.touches = new Touch[0];
            break;
        // An unknown word prints the usage and skips Show, so no frame runs and any pending events
        // carry over to the next listing.
        default: Console.WriteLine("? wait S | click X Y | key escape|space | drag DX DY [S]"); continue;
    }
    Show(line.Trim());
}

void Press(string key)
{
    Input.Hold(key, true); Engine.Frame(dt);
    Input.Hold(key, false); Engine.Frame(dt);
    Engine.Frame(dt);
}

void Show(string command)
{
    Console.WriteLine("> " + command + "  [scene " + Application.loadedLevel + ", t " + Time.time.ToString("F1", CultureInfo.InvariantCulture) + "]");
    foreach (GUI.Drawn d in Engine.Drawn)
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0} ({1:F0},{2:F0} {3:F0}x{4:F0}) {5}", d.kind, d.rect.x, d.rect.y, d.rect.width, d.rect.height, d.text.Replace("\n", " | ")));
    foreach (GameObject g in Engine.Objects)
    {
        GUIText t = g.GetComponent<GUIText>();
        if (t != null && t.enabled && !g.transform.root.gameObject.isPrefab && t.text != "") Console.WriteLine("  text " + g.name + ": " + t.text.Replace("\n", " | "));
    }
    foreach (GameObject g in Engine.Objects)
    {
        GUITexture t = g.GetComponent<GUITexture>();
        if (t != null && t.enabled && g.inScene && t.texture != null) Console.WriteLine("  hud " + g.name + ": " + t.texture.name);
    }
    // the enemies in front of the enabled camera, at the GUI point where it shows them, with their distance from the gun
    GameObject view = Engine.Objects.Find(g => g.inScene && g.camera != null && g.camera.enabled), gun = GameObject.Find("shaftMain");
    string[] enemyTags = { "enemy", "panther", "tiger", "bunker" };
    if (view != null) foreach (GameObject g in Engine.Objects)
    {
        if (!g.inScene || Array.IndexOf(enemyTags, g.tag) < 0) continue;
        Vector3 v = view.camera.WorldToViewportPoint(g.transform.position);
        // Only points with positive depth are in front of the camera. Viewport x and y (0 to 1,
        // origin at the bottom left) are scaled to pixels, with y flipped to match the GUI
        // coordinates that click uses. The distance is 0 when no gun object is found.
        if (v.z > 0) Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  enemy {0} ({1:F0},{2:F0}) {3:F0}", g.name, v.x * Screen.width, (1 - v.y) * Screen.height, gun == null ? 0 : Vector3.Distance(g.transform.position, gun.transform.position)));
    }
    // Consecutive equal events print once with a count, so ["hit", "hit", "load 9"] prints "hit
    // (x2)" and then "load 9".
    for (int i = 0, n; i < Engine.Events.Count; i += n)
    {
        for (n = 1; i + n < Engine.Events.Count && Engine.Events[i + n] == Engine.Events[i]; n++) { }
        Console.WriteLine("  " + Engine.Events[i] + (n > 1 ? " (x" + n + ")" : ""));
    }
    // Quit is read before Events is cleared, so the loop ends after this listing. Clearing means
    // each listing holds only the events since the previous one.
    quit |= Engine.Events.Contains("quit");
    Engine.Events.Clear();
}
