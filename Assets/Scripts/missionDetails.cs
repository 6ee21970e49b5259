/*
 * Mission briefing overlay. Start freezes game time, switches to the main camera and disables the
 * gun aiming scripts and the gun HUD. The button drawn in OnGUI turns them back on, sets
 * fireMechanism[3] on the fire script to 0, restores time and destroys this object to close the
 * briefing. OnGUI keeps running while timeScale is 0, which is what lets the button work during
 * the pause. The scale ratios are taken only once, in Start.
 */
using UnityEngine;

[System.Serializable]
public class missionDetails : MonoBehaviour{

	public Texture2D[] menuGUI = new Texture2D[2];
	public float[] ratio = new float[2];
	
	public GUISkin Cskin;

	public void Start () {
		
		Time.timeScale = 0;
		
		GameObject.Find("Camera").camera.enabled = false;
		GameObject.Find("Main Camera").camera.enabled = true;	
		
		GameObject.Find("shaftMain").GetComponent<artillery>().enabled = false;
		GameObject.Find("shaftMain").GetComponent<maxRot>().enabled = false;
		GameObject.Find("A.T.Gun").GetComponent<GUITexture>().enabled = false;

		ratio[0] =  Screen.width*1.0f/1440.0f;
		ratio[1] =  Screen.height*1.0f/920.0f;
		
	}

	public void OnGUI () {
		
		GUI.skin = Cskin;
	
		GUI.BeginGroup(new Rect(310*ratio[0], 200*ratio[1], 819*ratio[0], 552*ratio[1]));
	
		GUI.DrawTexture(new Rect(0, 0, 819*ratio[0], 552*ratio[1]), menuGUI[0], ScaleMode.StretchToFill);
		
		if(GUI.Button(new Rect(250*ratio[0], 460*ratio[1],338*ratio[0], 76*ratio[1]), menuGUI[1])){
			artillery artil = GameObject.Find("shaftMain").GetComponent<artillery>();
			maxRot scriptRotMax = GameObject.Find("shaftMain").GetComponent<maxRot>();
			fire shootScript = GameObject.Find("Sphere").GetComponent<fire>();
			
			artil.enabled = true;
			scriptRotMax.enabled = true;
			GameObject.Find("A.T.Gun").GetComponent<GUITexture>().enabled = true;
			shootScript.fireMechanism[3] = 0;
			shootScript.fireObject.guiTexture.enabled = true;
			
			Time.timeScale = 1;
			
			Destroy(gameObject); 
		}
		GUI.EndGroup();
	}

}
