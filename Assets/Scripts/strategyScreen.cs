/*
 * Shows a level briefing over a frozen game. Start scales to the 1440x920 layout and sets
 * timeScale to 0. It also sets fire.fireMechanism[3] to 1, hides the fire GUI texture, and fills
 * two GUIText objectives with text chosen from the "startLevel" preference, coloured black. A
 * single button spawns objectives[2] at the origin and destroys this object. This script never
 * sets timeScale back to 1 itself.
 */
using UnityEngine;

public class strategyScreen : MonoBehaviour {
    /// <summary>
    /// objectives[0] and [1] need GUIText components to receive the briefing texts; objectives[2]
    /// is the object spawned when the briefing is dismissed.
    /// </summary>
    public Transform[] objectives=new Transform[3];
	public Texture button;
	public float[] ratio=new float[2];

	public GUISkin cSkin;
	
	void Start () {
        ratio[0]=Screen.width*1.0f/1440;
		ratio[1]=Screen.height*1.0f/920;
        Time.timeScale=0;
        fire firing=(fire)(GameObject.Find("Sphere").GetComponent(typeof(fire)));
		firing.fireMechanism[3]=1;
		firing.fireObject.guiTexture.enabled=false;
        
        // The stored value is offset by 7: startLevel 9 selects case 2. GetInt returns 0 for a
        // missing key, giving -7. Any result outside 1 to 12 matches no case and leaves both
        // GUIText contents unchanged.
        levelTexts(PlayerPrefs.GetInt("startLevel")-7);
        objectives[0].guiText.material.color=Color.black;
        objectives[1].guiText.material.color=Color.black;
	}

    public void Update(){
    }
	
	public void OnGUI () {
	
		GUI.skin=cSkin;
		// Only the button is drawn here; the objective texts render on their own GUIText objects.
		if(GUI.Button (new Rect (500*ratio[0],780 *ratio[1],437*ratio[0], 108*ratio[1]),button)){
            // objectives[2] is spawned before this object is destroyed, and timeScale is left at 0
            // at this point.
            Instantiate(objectives[2],Vector3.zero,Quaternion.identity); 
			Destroy(this.gameObject);
		
		}
	}
	
	/// <summary>
	/// Each case writes both texts, and each \n inside a string starts a new line in the GUIText.
	/// </summary>
	public	void levelTexts(int level){
        switch(level)
		{
		case 1:
        objectives[0].guiText.text="1.Breakout Enemy Supply Lines \n 2.Don't Let to Escape More than 4 Trucks";
        objectives[1].guiText.text="Use Smoke Grenades to Stop Enemies";
		break;
		case 2:
		    objectives[0].guiText.text="1.Defend A.T.Gun \n 2.Don't Let to Escape More than 2 Trucks";
        objectives[1].guiText.text="Use Smoke Grenades to Stop Enemies";
		break;
		case 3:
		    objectives[0].guiText.text="1.Defend A.T.Gun \n 2.Destroy German Panthers \n 3.Destroy German Bunkers";
        objectives[1].guiText.text="1. Use Smoke Grenades to Stop Enemies \n 2.Use Molotov CockTails/ParaBombs/SmokeGrenades";
		break;
		case 4:
		    objectives[0].guiText.text="1.Defend A.T.Gun \n 2.Destroy Enemy Panthers";
        objectives[1].guiText.text="Use SmokeGrenades/Molotov CockTails/ParaBombs to Destroy Enemies";
		break;
		case 5:
		   objectives[0].guiText.text="1.Defend A.T.Gun \n 2.Destroy German Panthers and Tigers 3.Destroy Enemy Bunkers";
        objectives[1].guiText.text="Use SmokeGrenades/Molotov CockTails/ParaBombs to Destroy Enemies";
		break;
		case 6:
		    objectives[0].guiText.text="1.Defend A.T.Gun \n 2.Destroy German Panthers and Tigers";
        objectives[1].guiText.text="Use SmokeGrenades/Molotov CockTails/ParaBombs to Destroy Enemies";
		break;
		case 7:
		    objectives[0].guiText.text="1.Defend A.T.Gun \n 2.Destroy German Panthers and Tigers\n 3.Destroy German Panthers hided inside Buildings";
        objectives[1].guiText.text="1.Use SmokeGrenades/Molotov CockTails/ParaBombs to Destroy Enemies \n 2.Hit the weaked area of the Building to Find the Enemy";
		break;
		case 8:
		    objectives[0].guiText.text="1.Defend A.T.Gun \n 2.Destroy Enemy Bunkers, Panthers and Tigers\n 3.Destroy German Panthers hided inside Buildings";
        objectives[1].guiText.text="1.Use SmokeGrenades/Molotov CockTails/ParaBombs to Destroy Enemies \n 2.Hit the weaked area of the Building to Find the Enemy";
		break;
		case 9:
		    objectives[0].guiText.text="1.Defend A.T.Gun \n 2.Destroy Enemy Bunkers, Panthers and Tigers";
        objectives[1].guiText.text="Use SmokeGrenades/Molotov CockTails/ParaBombs to Destroy Enemies \n 2.Hit the weaked area of the Building to Find the Enemy";
		break;
		case 10:
		    objectives[0].guiText.text="1.Defend A.T.Gun \n 2.Destroy Enemy Panthers and Tigers\n 3.Destroy German Panthers hided inside Buildings";
        objectives[1].guiText.text="Use SmokeGrenades/Molotov CockTails/ParaBombs to Destroy Enemies \n 2.Hit the weaked area of the Building to Find the Enemy";
		break;
		case 11:
		    objectives[0].guiText.text="1.Defend A.T.Gun \n 2.Destroy Enemy Bunkers and Tigers";
        objectives[1].guiText.text="Use SmokeGrenades/Molotov CockTails/ParaBombs to Destroy Enemies";
		break;
		case 12:
		    objectives[0].guiText.text="1.Defend A.T.Gun \n 2.Destroy Enemy Bunkers, Panthers and Tigers\n 3.Destroy German Panthers hided inside Buildings";
        objectives[1].guiText.text="1.Use SmokeGrenades/Molotov CockTails/ParaBombs to Destroy Enemies \n 2.Hit the weaked area of the Building to Find the Enemy";
		break;
		}
	}
}
