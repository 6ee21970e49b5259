/*
 * Pauses the game for as long as this object exists. On the "shaftMain" object, Start sets
 * artillery.isCompleted to -1 and disables maxRot; it also sets fire.fireMechanism[3] to 1 and
 * hides the fire GUI texture. Start then silences audio through stopAudios and sets timeScale to
 * 0. OnGUI draws a centred panel with three buttons. One loads scene 5 and one opens a store page.
 * The third reverses each change Start made, calls playAudios, restores timeScale and destroys
 * this object. Because of that pairing, anything added to Start needs a matching undo in the
 * resume branch.
 */
using UnityEngine;

public class pauseScreen : MonoBehaviour {
	
	
	public Texture[] menuTexture;
	/// <summary>
	/// Indices [0] and [1] hold the scale factors from 1440x920; [2] and [3] hold the screen centre
	/// in pixels.
	/// </summary>
	public float[] ratio=new float[4];
	
	public GUISkin skinUI;
	public GameObject[] currentObjects;
	public GameObject[] currentObjectsTigers;

	void Start () {
		stopAudios();
		Time.timeScale=0;
		ratio[0]=Screen.width*1.0f/1440;
		ratio[1]=Screen.height*1.0f/920;
		// Screen.width/2 is integer division, so an odd width drops the half pixel: 1281 gives
		// 640.
		ratio[2]=Screen.width/2;
		ratio[3]=Screen.height/2;
		
		
		
		// The resume button writes isCompleted back to 0, so both places must change together.
		artillery compState=(artillery)(GameObject.Find("shaftMain").GetComponent(typeof(artillery)));
		compState.isCompleted=-1;
	    
		
		fire firing=(fire)(GameObject.Find("Sphere").GetComponent(typeof(fire)));
		firing.fireMechanism[3]=1;
		firing.fireObject.guiTexture.enabled=false;
		
		((maxRot)(GameObject.Find("shaftMain").GetComponent(typeof(maxRot)))).enabled=false;
		
	}
	
	public void Update(){
	}

	public void OnGUI () {
		
		
			pause();
		
	}
	
	
	public void pause(){
		
		
		GUI.skin=skinUI;
		
		// A 488x370 reference-unit panel, centred by subtracting half of its scaled size from the
		// screen centre.
		GUI.BeginGroup (new Rect (ratio[2]-244*ratio[0],ratio[3]-185*ratio[1],488*ratio[0], 370*ratio[1]));
		GUI.DrawTexture (new Rect (0, 0, 488*ratio[0], 370*ratio[1]), menuTexture[0], ScaleMode.StretchToFill, true, 0);
		
		// timeScale must be reset before loading, because it persists into the loaded scene.
		if(GUI.Button (new Rect (15*ratio[0], 280*ratio[1], 141*ratio[0],79*ratio[1]), menuTexture[1])){
				Time.timeScale=1;
				Application.LoadLevel(5);
		}
			
		// Opens the store page without touching timeScale, so the game stays paused behind it.
		if(GUI.Button (new Rect (175*ratio[0], 280*ratio[1], 161*ratio[0], 79*ratio[1]), menuTexture[2])){
				Application.OpenURL("market://details?id=com.example.ATGun");
		}
			
		// The resume branch undoes Start step by step: firing slot back to 0, isCompleted back to
		// 0, maxRot re-enabled and the GUI texture shown again.
		if(GUI.Button (new Rect (345*ratio[0], 280*ratio[1], 135*ratio[0],79*ratio[1]), menuTexture[3])){
				
			artillery compState=(artillery)(GameObject.Find("shaftMain").GetComponent(typeof(artillery)));
			
		    fire firing=(fire)(GameObject.Find("Sphere").GetComponent(typeof(fire)));
			firing.fireMechanism[3]=0;
			compState.isCompleted=0;
			((maxRot)(GameObject.Find("shaftMain").GetComponent(typeof(maxRot)))).enabled=true;
		   firing.fireObject.guiTexture.enabled=true;
			playAudios();
			Time.timeScale=1;
			// Destroying the object stops OnGUI for this panel; without it the panel would keep
			// drawing over the resumed game.
			Destroy(this.gameObject);
		}
		GUI.EndGroup ();
	}
		
	
	/// <summary>
	/// Mutes panther, tiger and truck sources that are playing right now and pauses the Main Camera
	/// source. Each tag is searched only when its parent object exists and has at least one child.
	/// </summary>
	public void stopAudios(){
		
		if(GameObject.Find("Panthers")){
			Transform PantherParent=GameObject.Find("Panthers").transform;
			if(PantherParent.childCount>0){

				GameObject[] currentObjects=GameObject.FindGameObjectsWithTag("panther");
				for (var i = 0; i < currentObjects.Length; i++){
					if(currentObjects[i].GetComponent(typeof(AudioSource))){
						if(currentObjects[i].audio.isPlaying){
							currentObjects[i].audio.mute=true;	
						}
					}
				}
			}
		}
		
		
	

		if(GameObject.Find("Tigers")){
			Transform TigerParent=GameObject.Find("Tigers").transform;
			if(TigerParent.childCount>0){
				
				GameObject[] currentObjectsTigers=GameObject.FindGameObjectsWithTag("tiger");
				for (var i = 0; i < currentObjectsTigers.Length; i++){
					if(currentObjectsTigers[i].GetComponent(typeof(AudioSource))){
						if(currentObjectsTigers[i].audio.isPlaying){
							currentObjectsTigers[i].audio.mute=true;	
						}
					}
				}
			}
		}	   
			   GameObject AIGenerator=GameObject.Find("truckParent");
			if(AIGenerator){
			    Transform truckAI=AIGenerator.transform;
		     	if(truckAI.childCount>0){
				  
			   GameObject[]currentObjectsTrucks;
					   currentObjectsTrucks=GameObject.FindGameObjectsWithTag("enemy");
				for (var i = 0; i < currentObjectsTrucks.Length; i++){
					if(currentObjectsTrucks[i].GetComponent(typeof(AudioSource))){
						if(currentObjectsTrucks[i].audio.isPlaying){
							currentObjectsTrucks[i].audio.mute=true;	
						}
					}
				}
			}
		}
				
				
		if(GameObject.Find("Main Camera")){
				
			GameObject	backgroundAudio=GameObject.Find("Main Camera");
			if(backgroundAudio.GetComponent(typeof(AudioSource))){
					backgroundAudio.audio.Pause();
				}
			}
		}	
		
	/// <summary>
	/// Unmutes every tagged object that has an AudioSource, with no isPlaying check, so sources
	/// that were silent at pause time are unmuted too. The Main Camera source is started with Play.
	/// </summary>
	public void playAudios(){
		
		if(GameObject.Find("Panthers")){
			Transform PantherParent=GameObject.Find("Panthers").transform;
			if(PantherParent.childCount>0){

				GameObject[] currentObjects=GameObject.FindGameObjectsWithTag("panther");
				for (var i = 0; i < currentObjects.Length; i++){
					if(currentObjects[i].GetComponent(typeof(AudioSource))){	
						Debug.Log(currentObjects[i].name);
							currentObjects[i].audio.mute=false;	
					}
				}
			}
		}
		
		
	

		if(GameObject.Find("Tigers")){
			Transform TigerParent=GameObject.Find("Tigers").transform;
			if(TigerParent.childCount>0){
				
				GameObject[] currentObjectsTigers=GameObject.FindGameObjectsWithTag("tiger");
				for (var i = 0; i < currentObjectsTigers.Length; i++){
					if(currentObjectsTigers[i].GetComponent(typeof(AudioSource))){
							currentObjectsTigers[i].audio.mute=false;	
						}
					}
				}
			}
	   
			   GameObject AIGenerator=GameObject.Find("truckParent");
			if(AIGenerator){
			    Transform truckAI=AIGenerator.transform;
		     	if(truckAI.childCount>0){
				  
			   GameObject[]currentObjectsTrucks;
					   currentObjectsTrucks=GameObject.FindGameObjectsWithTag("enemy");
				for (var i = 0; i < currentObjectsTrucks.Length; i++){
					if(currentObjectsTrucks[i].GetComponent(typeof(AudioSource))){
							currentObjectsTrucks[i].audio.mute=false;	
						}
					}
				}
			}
				
				
		if(GameObject.Find("Main Camera")){
				
			GameObject	backgroundAudio=GameObject.Find("Main Camera");
			if(backgroundAudio.GetComponent(typeof(AudioSource))){
						backgroundAudio.audio.Play();
				}
			}
		}	
		
}
