/*
 * Draws a horizontal strip of twelve mission tiles panned by mouse movement, and starts the chosen
 * mission. Update turns horizontal mouse motion into mouseState and plays or pauses this object's
 * sound. On repaint events only, OnGUI moves the tiles 4 pixels and the background 0.4 pixels per
 * pass, giving a parallax effect. The saved levelCompleted value decides which tiles can be
 * clicked. A click stores a start level and loads scene 6 after 0.8 seconds.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
[Serializable]
public class level_select  : MonoBehaviour
{
    public Texture2D[] levelButton;
    public Texture2D[] levelTextures;
    public Texture2D[] background;

    public string mouseState = "none";
    public GUISkin butStyle;
    public int textIndic;
    public float posX;
    public float backX;
    public float rationW;
    public float rationH;
    public int compLevel;
    public GUIStyle fontStyle;
    public GUIStyle style1;
    public AudioClip touched;
    public float negLimit;
    public GameObject soundObject;
    void Start()
    {
        rationW = ((1.0f * Screen.width) / 1440);
        rationH = ((1.0f * Screen.height) / 960);
        // The background starts at this offset and is never moved right of it.
        negLimit = -24 * rationW;

        backX = negLimit;
        // GetInt returns 0 when the key is absent, so on a first run only Mission 1 is clickable.
        compLevel = PlayerPrefs.GetInt("levelCompleted");
    }
    void Update()
    {
        if(Input.GetAxis("Mouse X") > 0)
        {
            mouseState = "Pos";
            textIndic = 1;
            if(!audio.isPlaying)
                audio.Play();
        }else if(Input.GetAxis("Mouse X") < 0){
            mouseState = "Neg";
            textIndic = 0;
            if(!audio.isPlaying)
                audio.Play();
        }else{
            if(Input.GetAxis("Mouse X") == 0 ){
                mouseState = "none";
                if(audio.isPlaying)
                    audio.Pause();
            }
            // Escape is only checked on frames without horizontal mouse motion.
            if(Input.GetKeyUp("escape"))
                Application.LoadLevel(2);
        }
    }
    void OnGUI() 
    {   

        GUI.skin = butStyle;
        Event e = Event.current;

        // OnGUI runs for several events per frame, so moving only on Repaint steps once per frame.
        if(mouseState == "Pos" && e.type == EventType.Repaint)
        {
            // At 1440 wide rationW is 1, so the limit is -6000 + 1440 = -4560. Because the check
            // comes before the step, posX can reach -4564.
            if(posX >= (-500*rationW)*12+Screen.width)
            {posX -= 4;backX -= 0.4f;}
            }else if(mouseState == "Neg" && e.type == EventType.Repaint){
            // Likewise posX climbs from 0 to 4 and then stops, and backX overshoots negLimit by at
            // most 0.4.
            if(posX >0);
            else
                posX += 4;

            if(backX >= negLimit);
            else
                backX += 0.4f;
        }
            
        GUI.DrawTexture(new Rect(backX ,0 , 2000 * rationW, Screen.height), background[0],ScaleMode.StretchToFill, true, 0);
        GUI.DrawTexture(new Rect(-4*rationW, 250 * rationH, 1450 * rationW, 714 * rationH), background[1],ScaleMode.StretchToFill, true, 0);
        GUI.depth=-1;
        GUI.BeginGroup (new Rect (posX, 0, Screen.width*6,Screen.height), style1);
        for(int x=0;x<12;x++)
        {
        int j = x + 1;
        
            //Rect Pos
            GUI.BeginGroup (new Rect (504 * rationW * x, Screen.height/2  - 203 * rationH , 504 * rationW, 406 * rationH), style1);
                // With compLevel 2, tiles 1 to 3 are clickable, tiles 1 and 2 get the
                // levelButton[1] overlay, and tiles 4 onward get levelButton[2].
                if(compLevel+1 >= j)
                {
                    
                if(GUI.Button(new Rect (0 , 0, 504  * rationW, 406 * rationH), levelButton[0]))
                {  
                    // Mission 1 stores 8, mission 12 stores 19.
                    PlayerPrefs.SetInt("startLevel", j+7 );
                    StartCoroutine(waitAndLoad());  
                    // StartCoroutine runs waitAndLoad up to its first yield, so audio is already
                    // stopped here and soundObject's sound plays.
                    if(!audio.isPlaying)
                        soundObject.audio.Play();                  
                }
                }else{
                     // Locked tiles still draw a button, but it does nothing.
                     if(GUI.Button(new Rect (0 , 0, 504  * rationW, 406 * rationH), levelButton[0]))
                     {}
                }
                    // levelTextures needs one texture per tile, so twelve.
                    GUI.DrawTexture(new Rect(0 , 0, 504 * rationW, 406 * rationH), levelTextures[x], ScaleMode.ScaleAndCrop,true,1.0f);
                    if(compLevel >= j)
                            GUI.DrawTexture(new Rect(0 , 0, 504 * rationW, 406 * rationH), levelButton[1], ScaleMode.ScaleAndCrop,true,1.0f);
                        else if(compLevel+2 <= j)
                            GUI.DrawTexture(new Rect(0 , 0, 504 * rationW, 406 * rationH), levelButton[2], ScaleMode.ScaleAndCrop,true,1.0f);  
                fontStyle.padding.top = (int)(52 * rationH);
                GUI.Label(new Rect (0, 0, 504  * rationW, 406 * rationH), "Mission  "+j+"", fontStyle);
            GUI.EndGroup ();

        }
        GUI.EndGroup ();
    }

    public IEnumerator waitAndLoad()
    {
        audio.Stop();
        yield return new WaitForSeconds(.8f);
        Application.LoadLevel(6);
    }
}
