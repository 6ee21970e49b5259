/*
 * Loading screen shown before the level saved under the startLevel preference. It picks a random
 * quote and the portrait that matches that quote's speaker, then waits ten seconds before loading
 * the level. Start chooses a font by screen width, fills the quote list and derives picture from
 * randVal. OnGUI lays everything out against a 1440 by 920 reference size.
 */
using UnityEngine;

[System.Serializable]
public class loadingScript : MonoBehaviour{

	/// <summary>
	/// Filled in Start with 22 quotes, indexes 0 to 21. Quotes from the same speaker are
	/// consecutive, and the picture ranges in Start rely on that order.
	/// </summary>
	public string[] loadTexts;
	public int picture;
	public Texture[] textures;
	public Font[] fonts;
	public Font selectFont;

	public int randVal;
	public float pauseTime;
	public float ratioW;
	public float ratioH;
	public GUIStyle style;
	public int level;

	public void Start () {
				
		// PlayerPrefs.GetInt returns 0 when the key is missing, so with no stored value the level
		// loaded later is scene 0.
		level = PlayerPrefs.GetInt("startLevel");
		
		// Screens 1300 pixels wide or more get fonts[1], and 500 to 1299 get fonts[0]. Narrower
		// screens keep whatever selectFont was set to in the Inspector.
		if(Screen.width >= 1300){
			selectFont = fonts[1];
		}else if(Screen.width >= 500){
			selectFont = fonts[0];
		}

		style.font = selectFont;
		
		loadTexts = new string[]{"Our losses... have reached and intolerable level – Grand Admiral Donitz" // 1
						,"I saw my enemies in Munich, and they are worms –- Adolf Hitler" // 2
						,"A victory at Kursk would shine like a beacon to the world! –- Adolf Hitler" // 3
						,"Czechoslovakia has ceased to exist – Adolf Hitler" // 4
						,"Why should this war in the West be fought for the restoration of Poland?\n The Poland of the Versailles Treaty will never rise again\n – Adolf Hitler" // 5
						,"You only have to kick in the door and the whole rotten\n structure will come crashing down – Adolf Hitler" // 6
						,"Old soldiers never die, they just fade away –- General Douglas MacArthur" // 7
						,"Your task will not be an easy one. Your enemy is well-trained,\nwell-equipped and battle-hardened.\n He will fight savagely – General Dwight D. Eisenhower" // 8
						,"During the time I have had WACs under my command,\n they have met every test and task assigned to them...\n their contributions in efficiency, skill, spirit, and determination are immeasurable – General Dwight D. Eisenhower"	// 9
						,"If we have power, we'll never give it up again unless\n we're carried out of our offices as corpses – Joseph Goebbels" // 10
						,"Singapore could only be taken after a siege by an army of at least 50,000 men.\nIt is not considered possible that the Japanese\n would embark on such a mad enterprise. – Winston Churchill" // 11
						,"In War: Resolution. In Defeat: Defiance. In Victory: Magnanimity.\n In Peace: Good Will – Winston Churchill" // 12
						,"Without ships, we cannot live – Winston Churchill" // 13
						,"We must be very careful not to assign this deliverance the attributes of a victory.\nWars are not won by evacuations – Winston Churchill" // 14 
						,"Before Alamein, we had no victories.\n After Alamein, we had no defeats - Winston Churchill" // 15
						,"We have taken a grave and hazardous decision to sustain\n the Greeks and try to make a Balkan Front - Winston Churchill" // 16
						,"I expected to see a wild cat roaring into the mountains -\nand what do I find?A whale wallowing on the beaches! - Winston Churchill" // 17
						,"The Battle of France is over. The Battle of Britain is about to begin.\nUpon this battle depends the future of Christian civilization - Winston Churchill" // 18
						,"Never in the field of human conflict has so much\n been owed by so many to so few. - Winston Churchill" // 19
						,"This generation of Americans has a rendezvous with destiny - Franklin D Roosevelt" // 20
						,"Never before have we had so little time in which to do so much - Franklin D Roosevelt" // 21
						,"There is nothing to fear but fear itself - Franklin D Roosevelt" // 22
						};
						
		randVal = Random.Range(0,23);

		// Maps the quote index to a portrait index by speaker run. For randVal 12 every test fails
		// until randVal <= 18, so picture is 5. Every value from 0 to 22 reaches one branch, so
		// picture is always assigned.
		if(randVal == 0){
			picture = 0;
		}else if(randVal <=5){
			picture = 1;
		}else if(randVal <=6){
			picture = 2;
		}else if(randVal <=8){
			picture = 3;
		}else if(randVal == 9){
			picture = 4;
		}else if(randVal <=18){
			picture = 5;
		}else if(randVal <=22){
			picture = 6;
		}
		// Ten seconds of scaled time on this screen before Update loads the saved level.
		pauseTime = Time.time + 10;
						
	}
	
	public void Update () {
		if(Time.time>= pauseTime)
			Application.LoadLevel(level);
	}

	public void OnGUI() {
		
		// Scale factors from the 1440 by 920 reference layout; at 720 by 460 both are 0.5.
		var ratioW = Screen.width*1.0f/1440.0f;
		var ratioH = Screen.height*1.0f/920.0f;

		GUI.depth = 1;
		
		// Draw order is layer order: the stretched background textures[7], then the bottom bar
		// textures[8], then the portrait, and the quote last so it sits on the bar.
		GUI.DrawTexture(new Rect(0, 0,  Screen.width, Screen.height), textures[7], ScaleMode.StretchToFill, true, 0);
		// The bar is 1306 reference pixels wide, centred, and 216 high at the bottom of the
		// screen. At 720 pixels wide its left edge is 360 - 653*0.5 = 33.5.
		GUI.DrawTexture(new Rect(Screen.width/2-653*ratioW, Screen.height - 216*ratioH, 1306*ratioW, 216*ratioH), textures[8], ScaleMode.StretchToFill, true, 0);
		// Portrait box of 353 by 398 reference pixels around the screen centre. ScaleToFit keeps
		// the image's aspect ratio inside that box.
		GUI.DrawTexture(new Rect(Screen.width/2-176*ratioW, Screen.height/2-200*ratioH, 353*ratioW, 398*ratioH), textures[picture], ScaleMode.ScaleToFit, true, 0);
		// The label sits 200 reference pixels above the bottom, inside the bar, and uses the style
		// whose font Start chose.
		GUI.Label(new Rect(Screen.width/2-620*ratioW, Screen.height - 200*ratioH, 1200*ratioW, 180*ratioH), loadTexts[randVal], style);
	}
}
