/*
 * Shows the mission-success panel. Start freezes time, reads the "rated" preference and disables
 * firing. OnGUI draws the panel through callScreen with the four scores. Its button either spawns
 * the rating prefab when the preference is "no", or restores time and loads scene 5; both paths
 * destroy this object.
 */
using UnityEngine;

public class missionSuccess : MonoBehaviour {

	public Texture[] levelStateTextures;	
	/// <summary>
	/// callScreen reads indices 0 to 3, so the array needs at least four entries.
	/// </summary>
	public int[] scores=new int[4];	
	public string rateState;
	
	private float ratioW;
	private float ratioH;
	public GUIStyle styles;
	public Transform rating;
	void Start () {
		Time.timeScale=0;
		rateState=PlayerPrefs.GetString("rated");

		
		fire firing=(fire)(GameObject.Find("Sphere").GetComponent(typeof(fire)));
		firing.fireMechanism[3]=1;
		firing.fireObject.guiTexture.enabled=false;
		
		
		ratioW=Screen.width*1.0f/1440;
		ratioH=Screen.height*1.0f/920;		
		
		
	}
	

void OnGUI () {
		callScreen("success");
	}
	
	
public	void callScreen(string state){	

		if(state=="success"){
			// Centres an 838x562 reference-unit panel by subtracting half of its scaled size from
			// the screen centre.
			GUI.BeginGroup (new Rect (Screen.width/2-419*ratioW, Screen.height/2-281*ratioH, 838*ratioW, 562*ratioH));
			GUI.DrawTexture (new Rect (0, 0, 838*ratioW, 562*ratioH), levelStateTextures[0], ScaleMode.StretchToFill);
			GUI.DrawTexture (new Rect (48*ratioW, 90*ratioH, 389*ratioW, 374*ratioH), levelStateTextures[1], ScaleMode.StretchToFill);
			
			GUI.Label (new Rect (328*ratioW, 112*ratioH, 65*ratioW, 65*ratioH),scores[0].ToString(),styles);
			
			
			GUI.Label (new Rect (328*ratioW, 198*ratioH, 65*ratioW, 65*ratioH),scores[1].ToString(),styles);
			
			
			
			
			GUI.Label (new Rect (328*ratioW, 286*ratioH, 65*ratioW, 65*ratioH),scores[2].ToString(),styles);
			
			
			GUI.Label (new Rect (328*ratioW, 372*ratioH, 65*ratioW, 65*ratioH),scores[3].ToString(),styles);
			if(GUI.Button (new Rect (230*ratioW, 462*ratioH, 415*ratioW, 81*ratioH), levelStateTextures[2],styles)){
					// On this branch timeScale stays 0; the spawned rating screen sets it back to
					// 1 when it loads a scene.
					if(rateState=="no"){
						Instantiate(rating,new Vector3(.5f,.5f,1),Quaternion.identity);
					}else{
					Time.timeScale=1;
					Application.LoadLevel(5);
					}
					Destroy(this.gameObject);
			}
			GUI.EndGroup ();
		
		}
		
		
		
		
		
	
	}
}
