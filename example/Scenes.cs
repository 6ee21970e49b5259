/*
 * Engine.Load calls Build with the level number while its building flag is set, so components
 * added here are not woken until the whole scene exists, and each script's fields can be filled
 * after AddComponent. Levels 0–7 and 20–23 make one menu or screen object with its named textures,
 * skins and clips. Levels 8–19 give Mission a number from 1 to 12, which lays out a battlefield.
 * Mission builds shared prefabs (roots flagged isPrefab, which stay out of the scene until
 * cloned), the gun and its HUD, enemy route groups, bunkers and fortified buildings. It links them
 * by filling the scripts' public fields and ends by adding that mission's spawner script to the
 * main camera.
 */
using System;
using UnityEngine;

// The scene loader: builds, for each Application.LoadLevel number, the objects and inspector values its scripts look up.
public static class Scenes
{
    /// <summary>
    /// Height shared by every route point, wall and hidden panther that this loader places.
    /// </summary>
    const float Y = 2.5f;
    static Vector3 V(float x, float y, float z) { return new Vector3(x, y, z); }
    static Texture2D Tex(string n) { return new Texture2D(1, 1) { name = n }; }
    static Texture2D[] Texs(params string[] n) { return Array.ConvertAll(n, Tex); }
    /// <summary>
    /// Series("mission", 1, 12) gives textures named mission1 through mission12, and
    /// Series("quotePicture", 0, 7) gives quotePicture0 through quotePicture6.
    /// </summary>
    static Texture2D[] Series(string n, int from, int count) { var a = new Texture2D[count]; for (int i = 0; i < count; i++) a[i] = Tex(n + (from + i)); return a; }
    /// <summary>
    /// The length is s seconds at 100 samples per second on one channel, so Clip("click", 0.5f)
    /// holds 50 samples and lasts 0.5 s.
    /// </summary>
    static AudioClip Clip(string n, float s) { return AudioClip.Create(n, (int)(s * 100), 1, 100, false); }
    static T Add<T>(GameObject g) where T : Component { return g.AddComponent<T>(); }
    /// <summary>
    /// Parenting comes before the position on purpose. The parent setter keeps the world position,
    /// so setting the local position afterwards makes x, y and z relative to the parent. In the
    /// other order they would end up as world coordinates.
    /// </summary>
    static GameObject Obj(string n, GameObject p = null, float x = 0, float y = 0, float z = 0)
    {
        var g = new GameObject(n);
        if (p != null) g.transform.parent = p.transform;
        g.transform.localPosition = V(x, y, z);
        return g;
    }
    /// <summary>
    /// isPrefab is set before any component is added. AddComponent wakes a component only when its
    /// object is in the scene, so nothing on a prefab or its children gets Awake, Find skips them,
    /// and only clones (which Clone builds without the flag) come alive.
    /// </summary>
    static GameObject Prefab(string n, params Type[] comps) { var g = Obj(n); g.isPrefab = true; foreach (var t in comps) g.AddComponent(t); return g; }
    static void Box(GameObject g, float x, float y, float z) { Add<Collider>(g).size = V(x, y, z); }
    static Rigidbody Body(GameObject g, bool gravity) { var r = Add<Rigidbody>(g); r.useGravity = gravity; return r; }
    /// <summary>
    /// loop and playOnAwake take the same value, so only looping sources start by themselves when
    /// woken. One-shot sources wait for a script to play them.
    /// </summary>
    static AudioSource Sound(GameObject g, string clip, float s, bool loop = false) { var a = Add<AudioSource>(g); a.clip = Clip(clip, s); a.loop = a.playOnAwake = loop; return a; }
    /// <summary>
    /// Adds a one-shot source and returns the object itself, so it can be chained inside
    /// Add&lt;...&gt;(With(Obj(...), ...)).
    /// </summary>
    static GameObject With(GameObject g, string clip, float s) { Sound(g, clip, s); return g; }

    public static void Build(int level)
    {
        switch (level)
        {
            case 0: Add<splash>(Obj("splash")).tex = Tex("splash"); break;
            // Levels 1 and 2 build the same menu.
            case 1: case 2:
                var m = Add<menu>(Obj("menu"));
                m.menuBack = Tex("menuBackground"); m.buttonBack = Tex("menuButtonFrame"); m.skins = new GUISkin();
                m.start = Tex("startButton"); m.about = Tex("aboutButton"); m.controls = Tex("controlsButton");
                m.soundObject = With(Obj("soundObject"), "click", 0.5f);
                break;
            case 3:
                var a = Add<intro>(With(Obj("intro"), "narration", 40)); a.custSkin = new GUISkin();
                a.scrollTextures = Texs("aboutFrame", "aboutScrollBar", "aboutText", "aboutBackground", "pauseButton", "playButton", "replayButton", "aboutTitle");
                break;
            case 4:
                var c = Add<Controls>(Obj("Controls")); c.custSkin = new GUISkin();
                c.scrollTextures = Texs("controlsFrame", "controlsScrollBar", "controlsText", "controlsBackground");
                break;
            case 5:
                var l = Add<level_select>(With(Obj("level_select"), "slide", 1));
                l.levelButton = Texs("missionTile", "missionDone", "missionLocked"); l.levelTextures = Series("mission", 1, 12);
                l.background = Texs("selectBackground", "selectStrip"); l.butStyle = new GUISkin(); l.touched = Clip("touched", 0.3f);
                l.soundObject = With(Obj("soundObject"), "click", 0.5f);
                break;
            case 6: Add<missionStart>(Obj("missionStart")).background = Tex("missionStart"); break;
            case 7:
                var q = Add<loadingScript>(Obj("loadingScript"));
                // textures slots 0 to 6 hold the seven quote pictures, slot 7 the loading
                // background and slot 8 the quote frame.
                q.textures = new Texture[9]; Series("quotePicture", 0, 7).CopyTo(q.textures, 0);
                q.textures[7] = Tex("loadingBackground"); q.textures[8] = Tex("quoteFrame");
                q.fonts = new[] { new Font("quoteFontSmall"), new Font("quoteFontLarge") };
                break;
            case 20:
                var h = Add<howtoPlay>(Obj("howtoPlay")); h.custSkin = new GUISkin();
                h.scrollTextures = Texs("howtoFrame", "howtoScrollBar", "howtoText");
                break;
            case 21:
                var g = Obj("loading"); Add<GUIText>(g);
                // Only slot 8 of the nine is filled; slots 0 to 7 stay null.
                var ld = Add<loading>(g); ld.textures = new Texture[9]; ld.textures[8] = Tex("loadingBackground");
                break;
            case 22:
                // The gun script is added disabled, so Load still wakes it, but the engine never
                // calls its Start, Update or OnGUI.
                Add<artillery>(Obj("shaftMain")).enabled = false;
                Add<levelDecider>(Obj("levelDecider")).levelStateTextures = Texs("resultBackground", "resultBoard", "resultButton");
                break;
            case 23:
                var sky = Add<Logic>(Obj("Logic")); sky.skyNameGuiText = Add<GUIText>(Obj("skyName"));
                sky.skies = new[] { new Material { name = "Sunny Skybox" }, new Material { name = "Overcast Skybox" }, new Material { name = "Night Skybox" } };
                break;
            // Levels 8 to 19 map to missions 1 to 12. Any other number builds an empty scene.
            default: if (level >= 8 && level <= 19) Mission(level - 7); break;
        }
    }

    // Route groups: WayPoint1 on the line from the start to WayPoint2, then towards the gun; the AltWP end points in its view.
    static readonly Vector3[] LeftWay = { V(-200, Y, 330), V(-60, Y, 220) }, RightWay = { V(200, Y, 440), V(60, Y, 320) };
    /// <summary>
    /// The end arrays are indexed by an alt's position in the alts list, not by its number, so one
    /// group holds at most three AltWP points.
    /// </summary>
    static readonly Vector3[] LeftEnd = { V(60, Y, 150), V(120, Y, 150), V(0, Y, 140) }, RightEnd = { V(-60, Y, 260), V(-110, Y, 250), V(-20, Y, 240) };
    /// <summary>
    /// Group(routes, "wayPoints1", (-400, _, 800), true, 0, 1) traces as follows. way[0] is (-200,
    /// 330), the offset is (-200, 470) of length 510.8, and scaling it to 150 gives d = (-58.7,
    /// 138.0). WayPoint1 is then (-258.7, 468.0), WayPoint2 is (-200, 330), WayPoint3 is (-60,
    /// 220), AltWP0 is (60, 150) and AltWP1 is (120, 150), all at height Y. The start's own y is
    /// never read.
    /// </summary>
    static void Group(GameObject routes, string name, Vector3 start, bool left, params int[] alts)
    {
        var g = Obj(name, routes);
        Vector3[] way = left ? LeftWay : RightWay, end = left ? LeftEnd : RightEnd;
        Vector3 d = V(start.x - way[0].x, 0, start.z - way[0].z).normalized * 150;
        Obj("WayPoint1", g, way[0].x + d.x, Y, way[0].z + d.z);
        for (int i = 0; i < way.Length; i++) Obj("WayPoint" + (i + 2), g, way[i].x, Y, way[i].z);
        for (int i = 0; i < alts.Length; i++) Obj("AltWP" + alts[i], g, end[i].x, Y, end[i].z);
    }
    /// <summary>
    /// Reads x, z pairs: Route("wayPoints2", -300, 740, 0, 650, 0, 500, 0, 300, 300, 150) makes
    /// WayPoint1 at (-300, 740) through WayPoint5 at (300, 150). The list needs an even count.
    /// </summary>
    static void Route(string name, params float[] xz) { var g = Obj(name); for (int i = 0; i < xz.Length; i += 2) Obj("WayPoint" + (i / 2 + 1), g, xz[i], Y, xz[i + 1]); }

    /// <summary>
    /// c is dynamic, so any chase script with these public fields fits. A field name it lacks fails
    /// only at run time, with a binder exception. The fire position sits 6 units ahead of the
    /// turret on its local z, and the lives marker 5 units above the hull.
    /// </summary>
    static void Arm(dynamic c, string n, GameObject g, GameObject top, GameObject flames, GameObject shell, GameObject flash, GameObject wreck)
    {
        c.live = Texs(n + "Lives1", n + "Lives2", n + "Lives3"); c.flames = flames.transform; c.top = top.transform;
        c.enemyBullet = shell.GetComponent<Rigidbody>(); c.enemyFirePosition = Obj("enemyFirePosition", top, 0, 0, 6).transform;
        c.fireParticles = flash.transform; c.destroyedPrefab = wreck.transform;
        Add<Renderer>(Obj("lives", g, 0, 5, 0));
    }
    /// <summary>
    /// The tag equals the name, so panther and tiger copies match the enemy tags that the host
    /// lists. tracks holds trackLeft and trackRight (animated) in slots 0 and 1, trackTextureLeft
    /// and trackTextureRight (rendered) in slots 2 and 3, with even indices at x -2.5 and odd at x
    /// 2.5, and the shout prefab in slot 4.
    /// </summary>
    static GameObject Tank(string n, Type script, GameObject shout, GameObject flames, GameObject shell, GameObject flash, GameObject wreck)
    {
        var g = Prefab(n); g.tag = n; Box(g, 6, 4, 10); Body(g, false); Sound(g, n + "Engine", 4);
        var top = Obj("top", g, 0, 0.5f, 0);
        var tracks = new Transform[5];
        for (int i = 0; i < 4; i++)
        {
            var t = Obj((i < 2 ? "track" : "trackTexture") + (i % 2 == 0 ? "Left" : "Right"), g, i % 2 == 0 ? -2.5f : 2.5f, -1.5f, 0);
            if (i < 2) Add<Animation>(t); else Add<Renderer>(t);
            tracks[i] = t.transform;
        }
        tracks[4] = shout.transform;
        // The script type arrives only as a Type, so its fields are set through dynamic. Being on
        // a prefab, it is not woken here.
        dynamic c = g.AddComponent(script);
        Arm(c, n, g, top, flames, shell, flash, wreck);
        c.Tracks = tracks;
        return g;
    }
    static GameObject Shout(string n, Type script)
    {
        // Each shout prefab carries its own audio source and two clips, named n1 (2 s) and n2 (2.5
        // s).
        var g = Prefab(n, typeof(AudioSource));
        ((dynamic)g.AddComponent(script)).shoutClips = new[] { Clip(n + "1", 2), Clip(n + "2", 2.5f) };
        return g;
    }

    static void Mission(int m)
    {
        // the field, its markers and the cameras (smokeMover before the gun: both read the same mouse release)
        var ground = Obj("ground", null, 0, -5, 0); ground.tag = "ground"; ground.layer = 8; Box(ground, 4000, 10, 4000);
        var smokeParent = Obj("smokeParent"); Obj("particles"); Obj("bomberStart", null, -400, 150, -300); Obj("atGun", null, 0, 2, 0);
        var cube = Obj("colliderCube", null, 0, 8, -1); cube.tag = "Player"; Box(cube, 6, 4, 8);
        var initialPos = Obj("initialPos", null, 0, 8, -1);
        Add<windmilll>(Obj("windmill", null, -90, 20, 520));
        var mover = Obj("smokeMover"); var target = Add<moveSmokeTarget>(mover); target.layerMsk = 1 << 8;
        var cam = Obj("Main Camera", null, 0, 10, -25); cam.tag = "MainCamera"; cam.transform.rotation = Quaternion.Euler(10, 0, 0);
        // The music loops, so playOnAwake is also true and it starts as soon as Load wakes the
        // camera.
        Add<Camera>(cam); Sound(cam, "battleMusic", 120, true);

        // the gun
        var shaft = Obj("shaftMain", null, 0, 2, 0); shaft.tag = "Player"; Box(shaft, 4, 4, 6); Sound(shaft, "gunRecoil", 1);
        Obj("position", shaft, 0, 0.5f, 0);
        // The sight camera sits 2 up and 1 ahead of the gun and moves with it. The smoke target
        // receives the same camera.
        var fps = Add<Camera>(Obj("Camera", shaft, 0, 2, 1)); target.cam1 = fps;
        var sphere = Obj("Sphere", shaft, 0, 1, 5); Sound(sphere, "gunFire", 1.5f);

        // the HUD
        Func<string, float, float, string, Rect, GUITexture> hud = (n, x, y, tex, inset) =>
        {
            // Each HUD element is a top-level object whose x and y become its position, with
            // pixelInset as its pixel rectangle. A null texture name still gives a texture, which
            // callers may overwrite.
            var t = Add<GUITexture>(Obj(n, null, x, y, 0)); t.texture = Tex(tex); t.pixelInset = inset; return t;
        };
        var lives = new Texture2D[15];
        // Index i from 0 to 12 gets gunLives13 down to gunLives1, index 13 gets gunLives0 and
        // index 14 gets gunLives14. The gun HUD starts on lives[3], which is gunLives10.
        for (int i = 0; i < 15; i++) lives[i] = Tex("gunLives" + (i < 13 ? 13 - i : i == 13 ? 0 : 14));
        hud("A.T.Gun", 0, 0, null, new Rect(0, 0, 227, 95)).texture = lives[3];
        var fireButton = hud("fireButton", 0, 0, "fireButtonReady", new Rect(40, 40, 120, 126));
        var frame = hud("reloadFrame", 0.5f, 0.5f, "reloadFrame", new Rect(0, 0, 145, 24));
        var bar = hud("reloadBar", 0.5f, 0.5f, "reloadBar", new Rect(0, 0, 141, 20));
        var reload = Obj("reloadText", null, 0.5f, 0.5f, 0); var rt = Add<GUIText>(reload); rt.text = "RELOADING"; rt.enabled = false;
        // The reload text and the crosshair start disabled, so the host's listings leave them out
        // until a script enables them.
        var cross = hud("crossHair", 0.5f, 0.5f, "crossHair", new Rect(-32, -32, 64, 64)); cross.enabled = false;
        var hits = new GameObject[4]; string[] kinds = { "truck", "panther", "tiger", "bunker" };
        // Four counters, one each for truck, panther, tiger and bunker in that order. Each is an
        // icon texture plus a text starting at "0", and the array goes to the gun as hitText.
        for (int i = 0; i < 4; i++) { hits[i] = hud(kinds[i] + "Score", 0.5f, 1, kinds[i] + "Icon", new Rect()).gameObject; Add<GUIText>(hits[i]).text = "0"; }

        // effects and projectiles
        var flames = Prefab("flames", typeof(ParticleEmitter), typeof(destroyParticle));
        var explosion = Prefab("explosion", typeof(ParticleEmitter), typeof(destroyParticle));
        var boom = Prefab("explosionSound", typeof(AudioSource));
        Add<explosionAmb2>(boom).explosion = new[] { Clip("explosion1", 3), Clip("explosion2", 2.5f), Clip("explosion3", 3.5f), Clip("explosion4", 2) };
        var flash = Prefab("muzzleFlash", typeof(ParticleEmitter), typeof(DestroyDestroyed));
        var wreckFire = Prefab("wreckFire", typeof(ParticleEmitter));
        // Shells fly without gravity, while the grenade, molotov and parachute bomb below fall
        // under it.
        var shell = Prefab("shell"); shell.tag = "artishell"; Box(shell, 1, 1, 2); var shellBody = Body(shell, false);
        Add<bulletScript>(shell).flames = flames.transform;
        var enemyShell = Prefab("enemyShell"); enemyShell.tag = "enemyshell"; Box(enemyShell, 1, 1, 2); Body(enemyShell, false);
        // Enemy shells get the explosion effect and the explosion-sound prefab, in that order.
        Add<enemyBullet>(enemyShell).explosions = new[] { explosion.transform, boom.transform };
        var rocket = Prefab("rocket"); rocket.tag = "rpg"; Box(rocket, 1, 1, 2); Body(rocket, false);
        Add<rpgDestroy>(rocket).firePrefab = explosion.transform;
        var trail = Obj("fire", rocket); Add<ParticleEmitter>(trail); Add<destroyParticle>(trail);
        var bunkerFire = Prefab("bunkerFire", typeof(ParticleEmitter), typeof(DestroyBunkerFire));
        var truckWreck = Prefab("truckWreck"); Add<truckRemove>(truckWreck).Fire = wreckFire.transform;
        var tankWreck = Prefab("tankWreck"); Add<destroyedRemove>(tankWreck).Fire = wreckFire.transform;
        var status = Prefab("statusText", typeof(GUITexture), typeof(AudioSource), typeof(runStatusText));

        // special weapons
        var smoke = Prefab("smoke", typeof(ParticleEmitter), typeof(smokeParticleScript));
        var grenade = Prefab("smokeGrenade"); Box(grenade, 0.5f, 0.5f, 0.5f); Body(grenade, true);
        Add<destroySmokeObject>(grenade).smoke = smoke.transform;
        var molotovFlames = Prefab("molotovFlames", typeof(ParticleEmitter), typeof(destroyParticle));
        var molotovFire = Prefab("molotovFire"); Add<molotovfireScript>(molotovFire).firePrefab = molotovFlames.transform;
        var molotov = Prefab("molotov"); Box(molotov, 0.5f, 0.5f, 0.5f); Body(molotov, true);
        Add<molotovScript>(molotov).molotovFire = molotovFire.transform;
        var bomber = Prefab("bomber", typeof(bomberScript));
        var blast = Prefab("bombBlast"); Add<bombHit>(blast).paraExplosion = explosion.transform;
        var para = Prefab("paraBomb"); Box(para, 2, 2, 2); Body(para, true);
        // The parachute bomb gets the blast prefab and the shared explosion-sound prefab, in that
        // order.
        Add<paraInstance>(para).au = new[] { blast.transform, boom.transform };

        // screens
        var rateSound = Prefab("rateSound"); Sound(rateSound, "rateSound", 1); Add<destroyRating>(rateSound);
        var rating = Prefab("ratingScreen"); var rs = Add<ratingScreen>(rating);
        // The rating screen holds the rate sound prefab, which removes itself through
        // destroyRating.
        rs.menuTexture = Texs("rateBackground", "rateNowButton", "rateLaterButton"); rs.skinUI = new GUISkin(); rs.sound = rateSound.transform;
        var success = Prefab("missionSuccess"); var ms = Add<missionSuccess>(success);
        ms.levelStateTextures = Texs("successBackground", "scoreBoard", "continueButton"); ms.rating = rating.transform;
        var failed = Prefab("missionFailed"); var mf = Add<missionFailed>(failed);
        mf.menuGUI = Texs("failedBackground", "failedMenuButton", "failedRetryButton"); mf.Cskin = new GUISkin();
        var pause = Prefab("pauseScreen"); var ps = Add<pauseScreen>(pause);
        ps.menuTexture = Texs("pauseBackground", "pauseMenuButton", "pauseRateButton", "pauseResumeButton"); ps.skinUI = new GUISkin();
        var details = Prefab("missionDetails"); var md = Add<missionDetails>(details);
        md.menuGUI = Texs("detailsBackground", "detailsStartButton"); md.Cskin = new GUISkin();
        var brief = Prefab("strategyScreen"); var bg = Add<GUITexture>(brief); bg.texture = Tex("briefingBackground"); bg.pixelInset = new Rect(-400, -300, 800, 600);
        var goals = Obj("objectives", brief, -0.2f, 0.15f, 0); Add<GUIText>(goals);
        var hints = Obj("hints", brief, -0.2f, -0.15f, 0); Add<GUIText>(hints);
        // The order is objectives text, hints text, then the mission details prefab.
        var ss = Add<strategyScreen>(brief); ss.objectives = new[] { goals.transform, hints.transform, details.transform };
        ss.button = Tex("briefingButton"); ss.cSkin = new GUISkin();

        // the gun's scripts
        var art = Add<artillery>(shaft); Add<maxRot>(shaft);
        // cam.camera resolves to the Camera component added to Main Camera, and art.hitText
        // receives the four counters.
        art.camMain = cam.camera; art.camFPS = fps; art.artiBullet = shellBody; art.hitText = hits; art.liveTexture = lives;
        art.fireButton = Texs("bombButton", "weaponFireButton", "smokeButton", "molotovButton", "mainViewButton", "sightViewButton", "statusFirePower", "statusMolotovRepair");
        art.statusAudio = new[] { Clip("firePowerUp", 2), Clip("molotovRepair", 2) }; art.btnSkin = new GUISkin();
        art.target = mover.transform; art.initialPos = initialPos.transform; art.statusText = status.transform;
        // Six slots: success, failed and pause screens, then three nulls. Among the weapons, slot
        // 3 is null and slot 5 is the smoke parent scene object.
        art.missionState = new[] { success.transform, failed.transform, pause.transform, null, null, null };
        art.weaponsTransforms = new[] { grenade.transform, molotov.transform, bomber.transform, null, para.transform, smokeParent.transform };
        art.firePoint = sphere.transform; art.crossTexture = cross.transform;
        var f = Add<fire>(sphere);
        f.artiBullet = shellBody; f.artiFire = flash.transform; f.fireButtons = Texs("fireButtonLoading", "fireButtonReady");
        f.fireObject = fireButton; f.guiSkin = new GUISkin(); f.fireMechanism = new float[] { 250, 0, 5, 0 };
        // The order is reload frame, reload bar, reload text.
        f.fireObjects = new[] { frame.gameObject, bar.gameObject, reload };

        // enemies
        var truckP = Prefab("truck"); truckP.tag = "enemy"; Box(truckP, 4, 4, 8); Body(truckP, false); Sound(truckP, "truckEngine", 3, true);
        Add<Renderer>(Obj("lives", truckP, 0, 4, 0));
        Obj("LeftRay", truckP, -1.5f, 0, 5.5f); Obj("MiddleRay", truckP, 0, 0, 5.5f); Obj("RightRay", truckP, 1.5f, 0, 5.5f);
        var anim = Obj("truckAnim", truckP); Add<Animation>(anim);
        var tr = Add<truck>(truckP);
        tr.live = Texs("truckLives1"); tr.rays = new Transform[3]; tr.truckAnim = anim.transform;
        // Every truck copy shares the German shout prefab and the truck wreck prefab, whose
        // wreckFire effect is set above.
        tr.shout = Shout("germanShout", typeof(shoutingGermans)).transform; tr.demoTruck = truckWreck.transform;
        var pantherP = Tank("panther", typeof(ChaseArtilleryPanther), Shout("pantherShout", typeof(shoutingPanther)), flames, enemyShell, flash, tankWreck);
        // Both tank kinds share the flames, enemy shell, muzzle flash and tank wreck prefabs. Only
        // the chase script and shout prefab differ.
        var tigerP = Tank("tiger", typeof(ChaseArtillery), Shout("tigerShout", typeof(shoutingTiger)), flames, enemyShell, flash, tankWreck);

        // parents, truck routes ending in the wall, and route groups
        var truckParent = Obj("truckParent"); var panthers = Obj("Panthers"); var tigers = Obj("Tigers");
        var bunkers = Obj("Bunkers"); var buildings = Obj("Buildings");
        // Mission 2 gets a three-point route and the others a six-point one, while wayPoints2 has
        // five points. Every truck route ends at (300, 150), where the wall stands.
        if (m == 2) Route("wayPoints", -300, 380, 0, 300, 300, 150);
        else Route("wayPoints", -300, 740, 0, 650, 0, 520, 0, 390, 0, 230, 300, 150);
        Route("wayPoints2", -300, 740, 0, 650, 0, 500, 0, 300, 300, 150);
        var wall = Obj("wall", null, 300, Y, 150); wall.tag = "destroyWall"; Box(wall, 6, 10, 40);
        var routes = Obj("enemyWayPoints");
        // s0 and s1 are the default group starts and are also handed to the missions 4–9 spawners
        // as enemyPositions.
        Vector3 s0 = V(-400, Y, 800), s1 = V(400, Y, 800);
        // Missions 2, 3 and 10 to 12 use their own starts, missions 4 to 9 use s0 and s1, and
        // mission 1 gets no route groups. Mission 12's alts 2, 3 and 4 take the three end points
        // in order.
        switch (m)
        {
            case 2: Group(routes, "wayPointsP", V(-1118.859f, 30, 284.9352f), true, 1, 2, 3); break;
            case 3: Group(routes, "wayPoints1", V(-611.6331f, 128.9543f, 800.3259f), true, 1, 2, 3); Group(routes, "wayPoints2", V(73.62096f, 155, 820.0789f), false, 1, 2); break;
            case 10: Group(routes, "wayPoints1", V(1443.998f, 192.2688f, 1003.912f), false, 0); Group(routes, "wayPoints2", V(67.76835f, 192, 981.578f), true, 1, 2); break;
            case 11: Group(routes, "wayPoints1", V(-1094.394f, 25, 715.9727f), true, 0, 1); Group(routes, "wayPoints2", V(-88.96046f, 25, 691.8378f), false, 2, 3); break;
            case 12: Group(routes, "wayPoints1", V(-1083.524f, 25, 920.5652f), true, 0, 1); Group(routes, "wayPoints2", V(-157.1643f, 25, 920.5652f), false, 2, 3, 4); break;
            default: if (m >= 4) { Group(routes, "wayPoints1", s0, true, 0, 1); Group(routes, "wayPoints2", s1, false, 2, 3); } break;
        }

        // bunkers (asleep in 11 and 12 until the spawner arms them)
        int nb = m == 3 ? 1 : m == 11 ? 6 : m == 5 || m == 8 || m == 9 || m == 12 ? 2 : 0;
        var bunkerLives = Texs("bunkerLives1", "bunkerLives2", "bunkerLives3"); var ruin = new Material { name = "bunkerDestroyed" };
        for (int i = 0; i < nb; i++)
        {
            // Bunkers sit three to a row, 40 apart: i from 0 to 2 gives x -300, -260, -220 at z
            // 200, and i from 3 to 5 repeats the x values at z 240, so bunker5 is at (-260, 2,
            // 240).
            var b = Obj("bunker" + (i + 1), bunkers, -300 + 40 * (i % 3), 2, 200 + 40 * (i / 3)); b.tag = "bunker"; Box(b, 8, 4, 8); Add<Renderer>(b);
            Obj("rpgLaunchPosition", b, 0, 3, 0); Add<Renderer>(Obj("lives", b, 0, 6, 0));
            var bs = Add<bunker>(b); bs.bunkerVars = new[] { 6, 0, 8, 0 }; bs.liveTextures = bunkerLives; bs.destroyedMaterial = ruin;
            // A disabled script is still woken, but the engine gives it no Start or Update until
            // something sets enabled.
            bs.fireObjects[2] = rocket.transform; bs.fireObjects[4] = bunkerFire.transform; bs.enabled = m < 11;
        }

        // hidden panthers in fortified buildings: walls Cube1..5, the weak front Cylinder002 facing the gun
        if (m == 7 || m == 8 || m == 10 || m == 12)
            for (int i = 0; i < 2; i++)
            {
                // building1 stands at (-150, 0, 250) and building2 at (150, 0, 280).
                float x = i == 0 ? -150 : 150, z = i == 0 ? 250 : 280;
                var house = Obj("building" + (i + 1), buildings, x, 0, z); var at = Add<attacked>(house);
                at.livesIndic = Obj("lives", house, 0, 9, 0).transform; Add<Renderer>(at.livesIndic.gameObject);
                at.livesTextures = Texs("buildingLives1", "buildingLives2", "buildingLives3");
                var cols = Obj("Colliders", house);
                // Four numbers per part: local x, local z, width in x and depth in z. Cube1 is at
                // (-8, 3, 0) and measures 2 by 18, while Cylinder002 is at (0, 3, -8) and measures
                // 14 by 2, on the side nearer the gun at the origin.
                float[] w = { -8, 0, 2, 18, 8, 0, 2, 18, 0, 8, 18, 2, -8, -8, 2, 2, 8, -8, 2, 2, 0, -8, 14, 2 };
                for (int k = 0; k < 6; k++)
                {
                    // Positions are local to the Colliders child, which sits at the house's
                    // origin, so the walls surround the house point.
                    var wallPart = Obj(k < 5 ? "Cube" + (k + 1) : "Cylinder002", cols, w[4 * k], 3, w[4 * k + 1]); wallPart.tag = "building";
                    Box(wallPart, w[4 * k + 2], 6, w[4 * k + 3]);
                    if (k < 5) Add<attackedBuilding>(wallPart); else Add<attackedHole>(wallPart);
                }
                // Hidden panthers are scene objects, not clones, placed at their building's x and
                // z under the Panthers parent. Each has a rotating turret and no hull sound or
                // tracks.
                var hp = Obj("hiddenPanther" + (i + 1), panthers, x, Y, z); hp.tag = "panther"; Box(hp, 6, 4, 10);
                var top = Obj("top", hp, 0, 0.5f, 0); Add<rotatePanther>(top);
                Arm(Add<ChaseArtilleryPanther2>(hp), "panther", hp, top, flames, enemyShell, flash, tankWreck);
            }

        // the mission's spawner on Main Camera
        dynamic sp = cam.AddComponent(typeof(artillery).Assembly.GetType("createEnemies" + m));
        sp.strategyMenu = brief.transform;
        switch (m)
        {
            case 1: sp.enemyTruck = truckP.transform; break;
            case 2:
                sp.enemy = new[] { pantherP.transform, truckP.transform }; sp.createEnemies = true;
                sp.enemyMain = new[] { routes.transform, truckParent.transform, panthers.transform, null }; break;
            // Mission 3 passes the panther prefab, the Panthers parent and its single bunker,
            // found by name under Bunkers.
            case 3: sp.enemyArray = new[] { pantherP.transform, panthers.transform, bunkers.transform.Find("bunker1") }; sp.enemyWaypointsMain = routes.transform; break;
            case 10: case 11: case 12:
                // Slot 3 is the Panthers parent (holding the hidden panthers) in mission 10 and
                // the Bunkers parent in missions 11 and 12.
                sp.enemyArray = new[] { tigerP.transform, tigers.transform, routes.transform, (m == 10 ? panthers : bunkers).transform, null }; break;
            default:
                // The bunker slot is filled only where bunkers exist (missions 5, 8 and 9 here).
                // Mission 4 leaves both tiger slots null and gets the counts { 3, 8 }, and the
                // others get { 2, 10 }.
                sp.enemyArray = new[] { panthers.transform, pantherP.transform, routes.transform, nb > 0 ? bunkers.transform : null, m == 4 ? null : tigerP.transform, m == 4 ? null : tigers.transform };
                sp.enemyCount = m == 4 ? new[] { 3, 8 } : new[] { 2, 10 }; sp.enemyPositions = new[] { s0, s1 }; break;
        }
    }
}
