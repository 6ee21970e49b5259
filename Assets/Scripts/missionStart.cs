/*
 * Shows a background image and moves to scene 7 when Escape is released or ten seconds after OnGUI
 * first runs. Each OnGUI call starts another wait coroutine, and the first one to finish triggers
 * the load.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class missionStart : MonoBehaviour{

	public Texture2D background;

	public void OnGUI(){
		GUI.DrawTexture(new Rect(0, 0,  Screen.width, Screen.height), background, ScaleMode.ScaleToFit, true, 0);
		StartCoroutine(wait());
		
		if(Input.GetKeyUp(KeyCode.Escape)){
			Application.LoadLevel(7);
		}
	}
	
	public IEnumerator wait(){
		yield return new WaitForSeconds(10);	
		
		Application.LoadLevel(7);	
	}
}
