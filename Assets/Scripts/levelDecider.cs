/*
 * Shows a level-complete panel with two scores taken from the artillery component on shaftMain.
 * Start copies objectsDemolished entries 1 and 3 into scores and caches them as strings, so OnGUI
 * does no formatting. OnGUI draws the panel while levelCompleted is true, which the constructor
 * sets. The run coroutine, once started, clears the flag after ten seconds and so hides the panel.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
[Serializable]
public class levelDecider : MonoBehaviour
{
    public bool levelCompleted;
    public Texture2D[] levelStateTextures;
    public float ratioW;
    public float ratioH;
    public GUIStyle styles;
    public string scoresP;
    public string scoresB;
    public int[] scores;
    public levelDecider()
    {
        levelCompleted          = true;
        scores = new int[2];
    }
    void Start()
    {
        ratioW                  = (Screen.width*1.0f/1440.0f);
        ratioH                  = (Screen.height*1.0f/920);

        // Start needs a shaftMain object carrying artillery; if either is absent this line throws.
        artillery mainScript    = (artillery)GameObject.Find("shaftMain").GetComponent(typeof(artillery));
        scores[0]               = mainScript.objectsDemolished[1];
        scores[1]               = mainScript.objectsDemolished[3];
        scoresP                 = scores[0].ToString();
        scoresB                 = scores[1].ToString();
    }
    void Update()
    {
        
    }
    void OnGUI() 
    {   
        if(levelCompleted)
            callScreen("success");
    }
    public virtual void callScreen(string state)
    {
        if(state == "success"){
            // The 838 by 562 box is offset by half its size to centre it, and the rectangles
            // inside are relative to this group.
            GUI.BeginGroup (new Rect (Screen.width/2 - 419 * ratioW, Screen.height/2 - 281 * ratioH, 838 * ratioW , 562 * ratioH));
                GUI.DrawTexture(new Rect(0,0 , 838 * ratioW , 562 * ratioH ), levelStateTextures[0], ScaleMode.StretchToFill);
                GUI.DrawTexture(new Rect(48 * ratioW ,90 * ratioH, 389 * ratioW, 374 * ratioH), levelStateTextures[1], ScaleMode.StretchToFill);

                // Rows alternate a fixed "30" label with the two cached scores.
                GUI.Label(new Rect(328 * ratioW, 112 * ratioH, 65 * ratioW, 65 * ratioH), "30", styles);
                GUI.Label(new Rect(328 * ratioW, 195 * ratioH, 65 * ratioW, 65 * ratioH), scoresP, styles);
                GUI.Label(new Rect(328 * ratioW, 290 * ratioH, 65 * ratioW, 65 * ratioH), "30", styles);
                GUI.Label(new Rect(328 * ratioW, 380 * ratioH, 65 * ratioW, 65 * ratioH), scoresB, styles);
                // The button loads scene 1.
                if(GUI.Button(new Rect(219 * ratioW, 481 * ratioH, 415 * ratioW, 81 * ratioH), levelStateTextures[2], styles))
                    Application.LoadLevel(1);   
            GUI.EndGroup ();
        }else if(state == "failed"){

        }
    }
    public virtual IEnumerator run()
    {
        yield return new WaitForSeconds(10);
        levelCompleted = false;
    }
}
