/*
 * Main menu that draws a background and three image buttons scaled from a 1440 by 920 layout. Each
 * button plays a click sound and loads its scene after a short delay through the Wait coroutine.
 * Start makes sure a few PlayerPrefs keys exist, and Update lets the Escape key quit.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class menu : MonoBehaviour{
	
	public Texture2D menuBack;
	public Texture2D buttonBack;
	public Texture2D start;
	public Texture2D about;
	public Texture2D controls;
	public GUISkin skins;
	public GameObject soundObject;
	
	public void Start () {
		
		Screen.autorotateToLandscapeLeft = true;
		Screen.autorotateToLandscapeRight = true;
				
		// GetInt gives 0 for a missing key, so writing 0 back only creates the key on disk and
		// never changes a stored value. The startLevel check below works the same way.
		if(PlayerPrefs.GetInt("levelCompleted") == 0){
			PlayerPrefs.SetInt("levelCompleted", 0);
			PlayerPrefs.Save();
		}
		
		if(string.IsNullOrEmpty(PlayerPrefs.GetString("rated"))){
			PlayerPrefs.SetString("rated", "no");
			PlayerPrefs.Save();
		}

		if(PlayerPrefs.GetInt("startLevel") == 0){
			PlayerPrefs.SetInt("startLevel", 0);
			PlayerPrefs.Save();
		}
	}
	
	public void Update () {
		Screen.sleepTimeout = 0;
		if(Input.GetKeyUp(KeyCode.Escape))
			Application.Quit();
	}
 
	public void OnGUI () {
		GUI.skin = skins;
		var ratioW = Screen.width*1.0f/1440.0f;
		var width = Screen.width;
		var ratioH = Screen.height*1.0f/920.0f;
		var height = Screen.height;
		
		
		GUI.BeginGroup(new Rect(0, 0, width, height));

		GUI.DrawTexture(new Rect(0, 0, width, height), menuBack, ScaleMode.StretchToFill, true, 0);
		// The inner group's rectangles are relative to this panel, whose top-left corner is at
		// (380, 550) in reference pixels.
		GUI.BeginGroup(new Rect(380*ratioW, 550*ratioH, 568*ratioW, 290*ratioH));
		GUI.DrawTexture(new Rect(0, 0, 568*ratioW, 290*ratioH), buttonBack, ScaleMode.ScaleToFit, true, 0);
		
		if(GUI.Button(new Rect(80*ratioW, 58*ratioH, 323*ratioW, 70*ratioH), start)){
			// The sound is restarted only when it is not already playing, so repeated clicks do
			// not cut it off.
			if(soundObject.audio.isPlaying == false){
				soundObject.audio.Play();

			}
			StartCoroutine(Wait(5));
		}
		if(GUI.Button(new Rect(80*ratioW, 115*ratioH, 323*ratioW, 70*ratioH), about)){
			if(soundObject.audio.isPlaying == false){
				soundObject.audio.Play();

			}
			StartCoroutine(Wait(3));
		}	
		if(GUI.Button(new Rect(80*ratioW, 172*ratioH, 323*ratioW, 70*ratioH), controls)){
			if(soundObject.audio.isPlaying == false){
				soundObject.audio.Play();

			}
			StartCoroutine(Wait(4));
		}

		GUI.EndGroup();
		GUI.EndGroup();
	}
	
    /// <summary>
    /// Gives the click sound 0.9 seconds of scaled time before the scene changes. Every click
    /// starts its own coroutine.
    /// </summary>
    public IEnumerator Wait(int level){
		yield return new WaitForSeconds(0.9f);
		Application.LoadLevel(level);
	} 

}
