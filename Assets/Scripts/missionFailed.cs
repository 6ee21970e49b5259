/*
 * Shows a mission-failed panel over a frozen game. Start sets fire.fireMechanism[3] to 1 on the
 * "Sphere" object, hides its GUI texture, silences enemy and background audio, and sets
 * Time.timeScale to 0. OnGUI then draws the panel on a 1440x920 reference layout scaled by ratio.
 * Each of its two buttons restores timeScale to 1 and loads scene index 5 or 7.
 */
using UnityEngine;

public class missionFailed : MonoBehaviour {
	
	public Texture2D[] menuGUI=new Texture2D[3];
	/// <summary>
	/// Horizontal and vertical scale factors from the 1440x920 reference layout to the current
	/// screen, set in Start; on a 720x460 screen both are 0.5.
	/// </summary>
	public float[] ratio={0,0};
	public GUISkin Cskin;
	public GameObject[] currentObjects;
	public GameObject[] currentObjectsTigers;
	void Start () {
		fire firing=(fire)(GameObject.Find("Sphere").GetComponent(typeof(fire)));
		firing.fireMechanism[3]=1;
		firing.fireObject.guiTexture.enabled=false;
		
		stopAudios();
		// A timeScale of 0 stops time-scaled updates, but OnGUI still runs, so the buttons keep
		// working while the game is frozen.
		Time.timeScale=0;
		// The 1.0f forces floating-point division; integer division would truncate 1280/1440 to 0
		// and collapse the layout.
		ratio[0]=Screen.width*1.0f/1440;
		ratio[1]=Screen.height*1.0f/920;
	}
	
	void OnGUI () {
		GUI.skin=Cskin;
		// The group sits at (310,200) with size 811x548 in reference units, and the rects inside
		// it are relative to its corner.
		GUI.BeginGroup (new Rect (310*ratio[0], 200*ratio[1], 811*ratio[0], 548*ratio[1]));
		GUI.DrawTexture (new Rect (0, 0, 811*ratio[0], 548*ratio[1]), menuGUI[0], ScaleMode.StretchToFill);
		if(GUI.Button (new Rect (70*ratio[0], 440*ratio[1],338*ratio[0], 76*ratio[1]), menuGUI[1])){
				// timeScale is global and persists across scene loads, so it is reset before
				// loading or the next scene would start frozen.
				Time.timeScale=1;
				Application.LoadLevel(5);
		}
		if(GUI.Button (new Rect (420*ratio[0],440*ratio[1], 338*ratio[0], 76*ratio[1]), menuGUI[2])){
			Time.timeScale=1;
			Application.LoadLevel(7);
		}
		GUI.EndGroup ();

	}	
	
	
	
	/// <summary>
	/// Each block runs only if its parent object exists and has children, but then finds tagged
	/// objects scene-wide rather than just that parent's children. Only sources playing at this
	/// moment are touched.
	/// </summary>
	public void stopAudios(){
		if(GameObject.Find("Panthers")){
			Transform PantherParent=GameObject.Find("Panthers").transform;
			if(PantherParent.childCount>0){

				GameObject[]currentObjects;
				currentObjects=GameObject.FindGameObjectsWithTag("panther");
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
				
				GameObject[]currentObjectsTigers;
				currentObjectsTigers=GameObject.FindGameObjectsWithTag("tiger");
				for (var i = 0; i < currentObjectsTigers.Length; i++){
					if(currentObjectsTigers[i].GetComponent(typeof(AudioSource))){
						if(currentObjectsTigers[i].audio.isPlaying){
							currentObjectsTigers[i].audio.mute=true;	
						}
					}
				}
			}
		}	   
			   // Truck sources are paused here, whereas panther and tiger sources above are muted.
			   GameObject AIGenerator=GameObject.Find("truckParent");
			if(AIGenerator){
			    Transform truckAI=AIGenerator.transform;
		     	if(truckAI.childCount>0){
				  
			   GameObject[]currentObjectsTrucks;
					   currentObjectsTrucks=GameObject.FindGameObjectsWithTag("enemy");
				for (var i = 0; i < currentObjectsTrucks.Length; i++){
					if(currentObjectsTrucks[i].GetComponent(typeof(AudioSource))){
						if(currentObjectsTrucks[i].audio.isPlaying){
							currentObjectsTrucks[i].audio.Pause();	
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
		
}
