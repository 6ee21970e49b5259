/*
 * Runs one artillery mission. Start scales the HUD to the screen and loads the level's loadout
 * through levelStart. OnGUI turns button presses into touchedState steps, and Update turns those
 * into thrown or dropped weapons, while collisions lower artiHits. calculateFirePower and
 * checkGameState change the shared counters (doubleHit, startWeapons, objectsDemolished, artiHits)
 * and move isCompleted from 0 to 1 (failure, via livesDisplay) or to 2 (success). Update then
 * pauses time, shows the result prefab and sets isCompleted to 3 so this happens once.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

[Serializable]
public class artillery : MonoBehaviour
{
  /// <summary>
  /// 0 while playing, 1 when lives run out, 2 when the goals are met, 3 once Update has shown the
  /// result; the GUI and the Escape prefab only act at 0.
  /// </summary>
  public int isCompleted;
  
  public Camera camMain;
  public Camera camFPS;
  public Rigidbody artiBullet;
  public GameObject[] hitText;
  /// <summary>
  /// Remaining hit points; livesDisplay has textures for 0 to 14, and every heal is capped at 14.
  /// </summary>
  public int artiHits = 10;
  public Texture2D[] fireButton;
  public Texture2D[] liveTexture;
  public AudioClip[] statusAudio;
  public GUISkin btnSkin;
  /// <summary>
  /// Horizontal and vertical scale of the screen against the reference layout, filled in Start.
  /// </summary>
  public float[] ratio = new float[2];
  public Transform target;
  public Transform initialPos;
  /// <summary>
  /// Counts of the three weapons: index 0 is armed by the fireButton[2] button, 1 by fireButton[3]
  /// and 2 by fireButton[0].
  /// </summary>
  public int[] startWeapons = new int[3];
  public int level = 8;
  /// <summary>
  /// Index 0 is spawned on success, 1 on failure, 2 on Escape, and 3 is replaced in Start by the
  /// lives-display object.
  /// </summary>
  public Transform[] missionState = new Transform[6];
  public bool cam1 = true;
  /// <summary>
  /// 1 is idle; 2, 3 and 4 mean a weapon button was pressed and the cursor-following button is
  /// shown; 5, 6 and 7 mean that button was clicked, until Update fires on mouse release and
  /// returns to 1.
  /// </summary>
  public int touchedState;
  public Transform[] weaponsTransforms = new Transform[6];
  /// <summary>
  /// Indexes 0 to 3 are the shown counts; 4 and 5 serve both as goals in checkGameState and as
  /// throw ranges in Update; 6 is an optional third goal. levelStart replaces the array with six
  /// entries.
  /// </summary>
  public int[] objectsDemolished = new int[9];
  /// <summary>
  /// Indexes 0 and 1 are hit counters read by calculateFirePower, 2 counts index-1 rewards, 3 is
  /// the artiHits threshold for healing and 4 is the heal amount.
  /// </summary>
  public int[] doubleHit = new int[5];
  public Transform statusText;
  /// <summary>
  /// Up to three stacked status banners kept by statusDisplay.
  /// </summary>
  public Transform[] statusTexts = new Transform[3];
  public Transform firePoint;

  public Transform crossTexture;

  public virtual void Start()
  {
    // Zeroed before levelStart, so a level that sets no threshold or amount, such as level 2,
    // heals by nothing.
    doubleHit = new[] { 0, 0, 0, 0, 0 };

    if (cam1)
    {
      camFPS.enabled = false;
      camMain.enabled = true;
    }

    // Reference layout is 1440×960 for wide screens and 1100×733 otherwise; 1920×1080 gives ratios
    // 1.333 and 1.125, while 1024×768 gives 0.931 and 1.048.
    if (Screen.width >= 1100)
    {
      ratio[0] = Screen.width * 1.0f / 1440;
      ratio[1] = Screen.height * 1.0f / 960;
    }
    
    else
    {
      ratio[0] = Screen.width * 1.0f / 1100;
      ratio[1] = Screen.height * 1.0f / 733;
    }
    // Looked up by name, so the inspector value at index 3 is overwritten; livesDisplay changes
    // this object's texture.
    missionState[3] = GameObject.Find("A.T.Gun").transform;

    // Sizes the lives texture to 227×95 reference pixels and offsets it by the screen size minus
    // that size.
    var gunInset = missionState[3].guiTexture.pixelInset;
    gunInset.width = 227 * ratio[0];
    gunInset.height = 95 * ratio[1];
    gunInset.x = Screen.width - 227 * ratio[0];
    gunInset.y = Screen.height - 95 * ratio[1];
    missionState[3].guiTexture.pixelInset = gunInset;
    touchedState = 1;
    // Spawn point for the third weapon's first prefab.
    weaponsTransforms[3] = GameObject.Find("bomberStart").transform;
    // The saved start level is shifted by 7, so a stored 15 selects level 8; levelStart depends on
    // this value.
    level = PlayerPrefs.GetInt("startLevel") - 7;
    levelStart();


    // row advances only for non-null entries, so missing slots leave no gap; with ratio[1] at 1,
    // the rows sit at -50 and -100 with their text at -26 and -76.
    var row = 1;
    for (var j = 0; j <= 3; j++)
      if (hitText[j] != null)
      {
        var pixelInset = hitText[j].guiTexture.pixelInset;
        pixelInset.width = 189 * ratio[0];
        pixelInset.height = 47 * ratio[1];
        pixelInset.x = -Screen.width / 2;
        pixelInset.y = -(50 * ratio[1] * row);
        hitText[j].guiTexture.pixelInset = pixelInset;
        var pixelOffset = hitText[j].guiText.pixelOffset;
        pixelOffset.x = -Screen.width / 2 + 145 * ratio[0];
        hitText[j].guiText.fontSize = 20;
        pixelOffset.y = -26 * ratio[1] - 50 * ratio[1] * (row - 1);
        hitText[j].guiText.pixelOffset = pixelOffset;

        row++;
      }

    displayScores();
  }

  public virtual void Update()
  {
   
    // Release in state 5 throws the first weapon only while weaponsTransforms[5] has fewer than
    // three children; otherwise the state stays 5 and the frame goes on to the completion checks.
    if (Input.GetMouseButtonUp(0) && touchedState == 5)
    {
      if (weaponsTransforms[5].childCount < 3)
      {
        var distance = Vector3.Distance(transform.position, target.position);
        // objectsDemolished[5] is this weapon's range; out of range or out of stock, the click is
        // spent and nothing spawns.
        if (!(distance > objectsDemolished[5]) && startWeapons[0] > 0)
        {
          startWeapons[0] = startWeapons[0] - 1;
          var smokeGrenade = (Transform)Instantiate(weaponsTransforms[0], initialPos.transform.position, Quaternion.identity);
          // A 45° launch from initialPos that lands on target.position under gravity, as computed
          // by BallisticVel.
          smokeGrenade.rigidbody.velocity = BallisticVel(target, 45);
        }
        touchedState = 1;
        return;
      }
    }
    else
    {
      if (Input.GetMouseButtonUp(0) && touchedState == 6)
      {
        var distance = Vector3.Distance(transform.position, target.position);
        // The second and third weapons both use objectsDemolished[4] as their range.
        if (!(distance > objectsDemolished[4]) && startWeapons[1] > 0)
        {
          startWeapons[1] = startWeapons[1] - 1;
          var molotov = (Transform)Instantiate(weaponsTransforms[1], initialPos.transform.position, Quaternion.identity);
          molotov.rigidbody.velocity = BallisticVel(target, 45);
        }
        touchedState = 1;
        return;
      }

      if (Input.GetMouseButtonUp(0) && touchedState == 7)
      {
        var distance = Vector3.Distance(transform.position, target.position);
        if (!(distance > objectsDemolished[4]) && startWeapons[2] > 0)
        {
          Vector3 targetEnd;
          // A stored start level of 17 puts the second prefab 305 above the target instead of 155.
          if (PlayerPrefs.GetInt("startLevel") == 17)
              targetEnd = new Vector3(target.position.x, 5 + target.position.y + 300, target.position.z);
          else
              targetEnd = new Vector3(target.position.x, 5 + target.position.y + 150, target.position.z);
          startWeapons[2] = startWeapons[2] - 1;

          // The third weapon spawns two prefabs: one at the bomberStart point and one above the
          // target.
          Instantiate(weaponsTransforms[2], weaponsTransforms[3].position,
            Quaternion.identity);
          Instantiate(weaponsTransforms[4], targetEnd, Quaternion.identity);
        }
        touchedState = 1;
        // These returns skip the completion handling for the frame; it runs on a later frame.
        return;
      }

      if (Input.GetKeyUp(KeyCode.Escape))
      {
        // Opens missionState[2] only while time runs at normal speed and the mission is still
        // being played.
        if (Time.timeScale == 1 && isCompleted == 0)
          Instantiate(missionState[2], new Vector3(0.5f, 0.5f, 1), Quaternion.identity);
        return;
      }
    }
    if (isCompleted == 2)
    {
       // Highest completed level so far
       var completedLevel = PlayerPrefs.GetInt("levelCompleted");
       // Save this level if it is at least as far
       if (completedLevel <= level)
      {
          PlayerPrefs.SetInt("levelCompleted", level);
	      PlayerPrefs.Save();
      }
        // timeScale 0 freezes physics and deltaTime-based motion while the result shows.
        Time.timeScale = 0;
        var successScreen = (Transform)Instantiate(missionState[0], transform.position, Quaternion.identity);
        // Copies the four shown counts into the success screen.
        var success = (missionSuccess)successScreen.GetComponent(typeof(missionSuccess));
        success.scores[0] = objectsDemolished[0];
        success.scores[1] = objectsDemolished[1];
        success.scores[2] = objectsDemolished[2];
        success.scores[3] = objectsDemolished[3];
        // Both outcomes remove the maxRot component from this object.
        Destroy(gameObject.GetComponent(typeof(maxRot)));
        // Moving to 3 stops this block from running again.
        isCompleted = 3;
    }
    else if (isCompleted == 1)
    {
      // The failure path matches the success path but saves no progress.
      Time.timeScale = 0;
      Instantiate(missionState[1], transform.position, Quaternion.identity);
      Destroy(gameObject.GetComponent(typeof(maxRot)));
      isCompleted = 3;
    }
  }

  public virtual void OnCollisionEnter(Collision e)
  {
    // An enemyshell costs 1 and is destroyed; an rpg costs 3 and is left in place.
    if (e.gameObject.tag == "enemyshell")
    {
      Destroy(e.gameObject);
      artiHits--;
    }

    if (e.gameObject.tag == "rpg") artiHits = artiHits - 3;


    // On every collision, whatever the tag, moves crossTexture to this object's camFPS viewport
    // position (0 to 1), the space GUITexture objects are placed in.
    var viewportPoint = camFPS.WorldToViewportPoint(transform.position);
    var position = crossTexture.transform.position;
    position.x = viewportPoint.x;
    position.y = viewportPoint.y;
    crossTexture.transform.position = position;
  }
  
  /// <summary>
  /// Horizontal distance d and height gain h give an effective range of d + h/tan(a) and a speed of
  /// sqrt(range·g/sin 2a), along a direction raised by angle a; at 45° with d 100, h 0 and g 9.81,
  /// that is about 31.3 along (100, 100) normalised.
  /// </summary>
  public virtual Vector3 BallisticVel(Transform target, float angle)
  {
    Vector3 dir = target.position - initialPos.position;
    float h = dir.y;
    dir.y = 0;
    float dist = dir.magnitude;
    var a = angle * Mathf.Deg2Rad;
    dir.y = dist * Mathf.Tan(a);
    dist += h / Mathf.Tan(a);
    float vel = Mathf.Sqrt(dist * Physics.gravity.magnitude / Mathf.Sin(2 * a));
    return vel * dir.normalized;
  }

  public virtual void OnGUI()
  {
    GUI.skin = btnSkin;

    if (isCompleted == 0)
    {
      // An armed weapon shows a 60×40 button centred on the cursor; GUI y counts down from the top
      // while Input.mousePosition.y counts up, hence Screen.height minus it.
      if (touchedState == 2)
      {
        if (GUI.Button(
          new Rect(Input.mousePosition.x - 30, Screen.height - Input.mousePosition.y - 20, 60, 40),
          fireButton[1])) touchedState = 5;
      }
      else if (touchedState == 3)
      {
        if (GUI.Button(
          new Rect(Input.mousePosition.x - 30, Screen.height - Input.mousePosition.y - 20, 60, 40),
          fireButton[1])) touchedState = 6;
      }
      else if (touchedState == 4)
        if (GUI.Button(
          new Rect(Input.mousePosition.x - 30, Screen.height - Input.mousePosition.y - 20, 60, 40),
          fireButton[1])) touchedState = 7;

      // RepeatButton is true while held, and it arms a weapon only from idle state 1; all sizes
      // use ratio[0], so the buttons stay square and stack 100·ratio[0] apart up from the bottom
      // right.
      if (GUI.RepeatButton(new Rect(Screen.width - 100 * ratio[0], Screen.height - 300 * ratio[0], 100 * ratio[0], 100 * ratio[0]),
        fireButton[2]) && touchedState == 1)
        touchedState = 2;
      
      // Each label shares its button's rect to show the remaining count.
      GUI.Label(new Rect(Screen.width - 100 * ratio[0], Screen.height - 300 * ratio[0], 100 * ratio[0], 100 * ratio[0]),
        startWeapons[0].ToString());
      if (GUI.RepeatButton(new Rect(Screen.width - 100 * ratio[0], Screen.height - 200 * ratio[0], 100 * ratio[0], 100 * ratio[0]),
        fireButton[3]) && touchedState == 1)
        touchedState = 3;
      GUI.Label(new Rect(Screen.width - 100 * ratio[0], Screen.height - 200 * ratio[0], 100 * ratio[0], 100 * ratio[0]),
        startWeapons[1].ToString());
      if (GUI.RepeatButton(new Rect(Screen.width - 100 * ratio[0], Screen.height - 100 * ratio[0], 100 * ratio[0], 100 * ratio[0]),
        fireButton[0]) && touchedState == 1)
        touchedState = 4;
      GUI.Label(new Rect(Screen.width - 100 * ratio[0], Screen.height - 100 * ratio[0], 100 * ratio[0], 100 * ratio[0]),
        startWeapons[2].ToString());
      
      
      // Swaps the enabled camera and shows the crosshair only in the FPS view.
      if (cam1)
      {
        if (GUI.Button(new Rect(Screen.width - 132 * ratio[0], Screen.height - 435 * ratio[0], 132 * ratio[0], 135 * ratio[0]), fireButton[5]))
        {
          camMain.enabled = false;
          camFPS.enabled = true;
          crossTexture.guiTexture.enabled = true;
          cam1 = false;
        }
      }
      else
      {
        if (GUI.Button(new Rect(Screen.width - 132 * ratio[0], Screen.height - 435 * ratio[0], 132 * ratio[0], 135 * ratio[0]), fireButton[4]))
        {
          cam1 = true;
          camFPS.enabled = false;
          camMain.enabled = true;
          crossTexture.guiTexture.enabled = false;
        }
      }
    }
  }

  /// <summary>
  /// Writes counts 0 to 3 into the matching hitText labels, skipping missing ones.
  /// </summary>
  public virtual void displayScores()
  {
    if (hitText[0] != null) hitText[0].guiText.text = objectsDemolished[0].ToString();
    if (hitText[1] != null) hitText[1].guiText.text = objectsDemolished[1].ToString();
    if (hitText[2] != null) hitText[2].guiText.text = objectsDemolished[2].ToString();
    if (hitText[3] != null) hitText[3].guiText.text = objectsDemolished[3].ToString();
  }

  /// <summary>
  /// Applies the hit rewards recorded in doubleHit and the bunker bonus, then refreshes the lives
  /// texture.
  /// </summary>
  public virtual void calculateFirePower(int bunkerBonus)
  {
    // Two or more of counter 0 cut fireMechanism[2] by 10% while it is at least the level floor;
    // on level 8, with floor 1.5, it goes 2.0 → 1.8 → 1.62 → 1.458 and then stops. The counter
    // resets either way.
    if (doubleHit[0] >= 2)
    {
      
      fire gunFire = (fire) firePoint.GetComponent(typeof(fire));
        float fireSpeed = gunFire.fireMechanism[2];

        if (fireSpeed >= levelBasedSpeed(level))
        {
            fireSpeed = fireSpeed - fireSpeed * 0.1f;
            gunFire.fireMechanism[2] = fireSpeed;
            statusDisplay(6, statusAudio[0]);
        }
      
      doubleHit[0] = 0;
    }

    // Any counter-1 hit shows status 6 even without a cut and adds to doubleHit[2]; every second
    // such call gives one more of weapon 1, up to 8, and heals when artiHits is at or below
    // doubleHit[3].
    if (doubleHit[1] >= 1)
    {
      statusDisplay(6, statusAudio[0]);
        fire gunFire = (fire) firePoint.GetComponent(typeof(fire));
        float fireSpeed = gunFire.fireMechanism[2];

        if (fireSpeed >= levelBasedSpeed(level))
        {
            fireSpeed = fireSpeed - fireSpeed * 0.1f;
            gunFire.fireMechanism[2] = fireSpeed;
        }
        
      doubleHit[1] = 0;
      doubleHit[2] = doubleHit[2] + 1;

      if (doubleHit[2] >= 2)
      {
        if (startWeapons[1] < 8)
        {
          startWeapons[1] = startWeapons[1] + 1;
          statusDisplay(7, statusAudio[1]);
        }

        // On level 8 (threshold 10, amount 4), artiHits 10 becomes 14, while 11 stays 11.
        if (artiHits <= doubleHit[3])
          if (artiHits + doubleHit[4] <= 14)
            artiHits += doubleHit[4];
          else
            artiHits = 14;
      
        doubleHit[2] = 0;
      }
    }

    // Bonus 1 gives two of weapon 1, only at 6 or fewer so the count tops out at 8, plus 4 hits
    // capped at 14; 12 becomes 14.
    if (bunkerBonus == 1 && startWeapons[1] <= 6)
    {
      startWeapons[1] = startWeapons[1] + 2;
      if (artiHits + 4 <= 14)
        artiHits += 4;
      else
        artiHits = 14;
      statusDisplay(7, statusAudio[1]);
    }

    livesDisplay();
  }

  /// <summary>
  /// Spawns a banner showing fireButton[textureIndex] and plays the clip, keeping at most three
  /// banners on screen.
  /// </summary>
  public virtual void statusDisplay(int textureIndex, AudioClip aClip)
  {
    // Position and scale are screen fractions for a GUITexture: centred at 94% height, 21% wide
    // and 3% tall.
    var status = (Transform)Instantiate(statusText, new Vector3(0.5f, 0.94f, 1), Quaternion.identity);
    var localScale = status.localScale;
    localScale.x = 0.21f;
    localScale.y = 0.03f;
    status.localScale = localScale;

    status.audio.clip = aClip;
    status.guiTexture.texture = fireButton[textureIndex];
    status.audio.Play();

    // While room remains, the banner takes the first empty slot and rises 0.03 per slot index; a
    // slot whose object was destroyed also compares equal to null in Unity and is refilled.
    if (statusTexts[2] == null)
    {
      for (var i = 0; i <= 2; i++)
        if (statusTexts[i] == null)
        {
          statusTexts[i] = status;
          var position = statusTexts[i].transform.position;
          position.y += i * 0.03f;
          statusTexts[i].transform.position = position;
          break;
        }
    }
    else
    {
      // When full, the oldest banner in slot 2 is destroyed, the others move up one index and the
      // new one takes slot 0; all are then set to 0.94 plus 0.03 per index.
      Destroy(statusTexts[2].gameObject);
      statusTexts[2] = statusTexts[1].transform;
      statusTexts[1] = statusTexts[0].transform;
      statusTexts[0] = status;
      
      for (var j = 0; j <= 2; j++)
      {
        const float baseY = 0.94f;
        var position = statusTexts[j].transform.position;
        position.y = baseY + j * 0.03f;
        statusTexts[j].transform.position = position;
      }
    }
  }

  /// <summary>
  /// 14 uses texture 14, and 13 down to 1 use index 13 − artiHits (13 → 0, 1 → 12); 0 or less uses
  /// 13 and marks failure if still playing. Values above 14 leave the texture unchanged.
  /// </summary>
  public virtual void livesDisplay()
  {
    if (artiHits == 14)
      missionState[3].guiTexture.texture = liveTexture[14];
    else if (artiHits == 13)
      missionState[3].guiTexture.texture = liveTexture[0];
    else if (artiHits == 12)
      missionState[3].guiTexture.texture = liveTexture[1];
    else if (artiHits == 11)
      missionState[3].guiTexture.texture = liveTexture[2];
    else if (artiHits == 10)
      missionState[3].guiTexture.texture = liveTexture[3];
    else if (artiHits == 9)
      missionState[3].guiTexture.texture = liveTexture[4];
    else if (artiHits == 8)
      missionState[3].guiTexture.texture = liveTexture[5];
    else if (artiHits == 7)
      missionState[3].guiTexture.texture = liveTexture[6];
    else if (artiHits == 6)
      missionState[3].guiTexture.texture = liveTexture[7];
    else if (artiHits == 5)
      missionState[3].guiTexture.texture = liveTexture[8];
    else if (artiHits == 4)
      missionState[3].guiTexture.texture = liveTexture[9];
    else if (artiHits == 3)
      missionState[3].guiTexture.texture = liveTexture[10];
    else if (artiHits == 2)
      missionState[3].guiTexture.texture = liveTexture[11];
    else if (artiHits == 1)
      missionState[3].guiTexture.texture = liveTexture[12];
    else if (artiHits <= 0)
    {
      missionState[3].guiTexture.texture = liveTexture[13];
      if (isCompleted == 0) isCompleted = 1;
    }
  }

  /// <summary>
  /// Success needs count 1 to reach objectsDemolished[4], count 2 to reach [5], and, only when the
  /// array has more than six entries, count 3 to reach [6]. The six-entry arrays from levelStart
  /// skip the third test, so level 1 needs 500 and 200.
  /// </summary>
  public virtual void checkGameState()
  {
    if (objectsDemolished[1] >= objectsDemolished[4]
      && objectsDemolished[2] >= objectsDemolished[5]
      && (objectsDemolished.Length <= 6 || objectsDemolished[3] >= objectsDemolished[6]))
      isCompleted = 2;
  }

  /// <summary>
  /// Floor below which calculateFirePower stops cutting fireMechanism[2]; levels outside 1 to 12
  /// return 0, so any positive value keeps being cut.
  /// </summary>
  public virtual float levelBasedSpeed(int currentLevel)
  {
    if (currentLevel == 1) return 3;
    else if (currentLevel == 2) return 3;
    else if (currentLevel == 3) return 3;
    else if (currentLevel == 4) return 3;
    else if (currentLevel == 5) return 2;
    else if (currentLevel == 6) return 2;
    else if (currentLevel == 7) return 1.8f;
    else if (currentLevel == 8) return 1.5f;
    else if (currentLevel == 9) return 2.2f;
    else if (currentLevel == 10) return 1.5f;
    else if (currentLevel == 11) return 1.5f;
    else if (currentLevel == 12) return 1.5f;
    else return 0;
  }

  /// <summary>
  /// Sets each level's weapon counts, its six-entry goal and range array, and its heal threshold
  /// and amount; a level outside 1 to 12 leaves every array as it was.
  /// </summary>
  public virtual void levelStart()
  {
      if (level == 1)
      {
        startWeapons = new[] {2, 0, 0};
        doubleHit[3] = 0;
        doubleHit[4] = 0;
        objectsDemolished = new[] {0, 0, 0, 0, 500, 200};
        return;
      }
      else if (level == 2)
      {
        startWeapons = new[] {2, 0, 0};
        objectsDemolished = new[] {0, 0, 0, 0, 500, 180};
        return;
      }
      else if (level == 3)
      {
        startWeapons = new[] {4, 1, 1};
        doubleHit[3] = 6;
        doubleHit[4] = 3;
        objectsDemolished = new[] {0, 0, 0, 0, 400, 400};
        return;
      }
      else if (level == 4)
      {
        startWeapons = new[] {4, 2, 1};
        objectsDemolished = new[] {0, 0, 0, 0, 400, 200};
        doubleHit[3] = 8;
        doubleHit[4] = 4;
        return;
      }
      else if (level == 5)
      {
        startWeapons = new[] {4, 2, 2};
        objectsDemolished = new[] {0, 0, 0, 0, 400, 200};
        doubleHit[3] = 10;
        doubleHit[4] = 4;
        return;
      }
      else if (level == 6)
      {
        startWeapons = new[] {4, 3, 1};
        objectsDemolished = new[] {0, 0, 0, 0, 400, 200};
        doubleHit[3] = 8;
        doubleHit[4] = 4;
        return;
      }
      else if (level == 7)
      {
        startWeapons = new[] {5, 3, 2};
        objectsDemolished = new[] {0, 0, 0, 0, 400, 180};
        doubleHit[3] = 10;
        doubleHit[4] = 3;
        return;
      }
      else if (level == 8)
      {
        startWeapons = new[] {2, 2, 3};
        objectsDemolished = new[] {0, 0, 0, 0, 400, 180};
        doubleHit[3] = 10;
        doubleHit[4] = 4;
        return;
      }
      else if (level == 9)
      {
        startWeapons = new[] {2, 2, 1};
        objectsDemolished = new[] {0, 0, 0, 0, 600, 200};
        doubleHit[3] = 7;
        doubleHit[4] = 4;
        return;
      }
      else if (level == 10)
      {
        startWeapons = new[] {2, 1, 2};
        objectsDemolished = new[] {0, 0, 0, 0, 600, 200};
        doubleHit[3] = 10;
        doubleHit[4] = 4;
        return;
      }
      else if (level == 11)
      {
        startWeapons = new[] {2, 4, 3};
        objectsDemolished = new[] {0, 0, 0, 0, 450, 200};
        doubleHit[3] = 10;
        doubleHit[4] = 5;
        return;
      }
      else if (level == 12)
      {
        startWeapons = new[] {2, 2, 2};
        objectsDemolished = new[] {0, 0, 0, 0, 600, 250};
        doubleHit[3] = 10;
        doubleHit[4] = 4;
        return;
      }
  }
}
