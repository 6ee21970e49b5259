/*
 * Shows a rating prompt over a frozen game. Start instantiates the sound prefab and computes scale
 * factors, and OnGUI draws a centred panel with two buttons. The first opens the store page and
 * saves "rated" as "yes", so missionSuccess's check for "no" no longer matches. Both buttons
 * restore timeScale to 1 and load scene 5.
 */
using UnityEngine;

public class ratingScreen : MonoBehaviour {
	
	
	public Texture[] menuTexture;
	public float[] ratio=new float[4];
	public GUISkin skinUI;
	public Transform sound;
	void Start () {
		Instantiate(sound,new Vector3(.5f,.5f,1),Quaternion.identity);
		ratio[0]=Screen.width*1.0f/1440;
		ratio[1]=Screen.height*1.0f/920;
		ratio[2]=Screen.width/2;
		ratio[3]=Screen.height/2;
	}
	
	public void Update(){
	}
	

	public void OnGUI () {
			pause();
	}
	
	
	public void pause(){
		GUI.skin=skinUI;
		GUI.BeginGroup (new Rect (ratio[2]-408*ratio[0],ratio[3]-278*ratio[1],816*ratio[0], 555*ratio[1]));
		GUI.DrawTexture (new Rect (0, 0, 816*ratio[0], 555*ratio[1]), menuTexture[0], ScaleMode.StretchToFill, true, 0);
		
		if(GUI.Button (new Rect (140*ratio[0], 450*ratio[1], 239*ratio[0],78*ratio[1]), menuTexture[1])){
				Application.OpenURL("market://details?id=com.example.ATGun");
				PlayerPrefs .SetString("rated","yes");
				// Save writes the preference out immediately, so the flag is kept even if the app
				// quits before Unity saves on its own.
				PlayerPrefs.Save();
				Time.timeScale=1;
				Application.LoadLevel(5);
		}
			
		if(GUI.Button (new Rect (430*ratio[0], 450*ratio[1], 239*ratio[0], 78*ratio[1]), menuTexture[2])){
				
			Time.timeScale=1;
				Application.LoadLevel(5);
		}
 
		GUI.EndGroup ();
	}
}
