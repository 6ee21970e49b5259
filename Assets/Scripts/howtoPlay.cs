/*
 * Shows a help panel centred on screen, scaled against a 1440 by 920 layout, and loads scene 0
 * while Escape is held. The constructor starts the scroll five pixels down. OnGUI resizes the
 * skin's scrollbar, draws the frame and track, then draws three stacked copies of one texture
 * inside the scroll view.
 */
using System;
using UnityEngine;
[Serializable]
public class howtoPlay  : MonoBehaviour
{ 
    public Vector2 scrollPos;
    public Texture[] scrollTextures;
    public GUISkin custSkin;
    public GUIStyle guiStyle;
    public howtoPlay()
    {
        scrollPos = new Vector2(0,5);
        
    }
    void Update()
    {
        // GetKey is true on every frame the key is held, so the load call can repeat until the
        // scene changes.
        if(Input.GetKey("escape"))
            Application.LoadLevel(0);
    }
         
    void OnGUI() 
    {   
        float scrWidth      = Screen.width;
        float ratioW        = scrWidth/1440;

        float scrHeight     = Screen.height;
        float ratioH        = scrHeight/920;

        GUI.skin = custSkin;
        custSkin.verticalScrollbarThumb.fixedWidth = 34 * ratioW ;
        custSkin.verticalScrollbarThumb.fixedHeight = 68 * ratioH ;
        custSkin.verticalScrollbar.padding.bottom = (int)(-158 * ratioH);
        custSkin.verticalScrollbar.fixedWidth = 30 * ratioW ;

        // Content is 2200 layout pixels tall against a 613-pixel pane, which is what gives the
        // pane a vertical scroll range.
        Rect scrollContent      = new Rect(scrWidth/2 - 505 * ratioW, scrHeight/2 - 306 * ratioH, 1000 * ratioW, 2200 * ratioH);
        Rect scrollPane         = new Rect(scrWidth/2 - 504 * ratioW, scrHeight/2 - 288 * ratioH, 1055 * ratioW, 613 * ratioH); 
        GUI.DrawTexture(new Rect(scrWidth/2 - 504 * ratioW, scrHeight/2 - 307 * ratioH , 1008*ratioW, 613 * ratioH), scrollTextures[0], ScaleMode.StretchToFill, true);
        GUI.DrawTexture(new Rect(scrWidth/2 + 530 * ratioW, scrHeight/2 - 290 *ratioH,  15 * ratioW, 580 * ratioH), scrollTextures[1], ScaleMode.StretchToFill, true);
        
        scrollPos               = GUI.BeginScrollView (scrollPane, scrollPos, scrollContent, false, true);
            // Each copy is 148 high, with tops at 0, 170 and 330 times ratioH.
            GUI.DrawTexture(new Rect(scrWidth/2 -490 * ratioW, 0,  979 * ratioW, 148 * ratioH), scrollTextures[2], ScaleMode.StretchToFill, true);
            GUI.DrawTexture(new Rect(scrWidth/2 -490 * ratioW, 170 * ratioH,  979 * ratioW, 148 * ratioH), scrollTextures[2], ScaleMode.StretchToFill, true);
            GUI.DrawTexture(new Rect(scrWidth/2 -490 *ratioW, 330 * ratioH,  979 * ratioW, 148 * ratioH), scrollTextures[2], ScaleMode.StretchToFill, true);
        GUI.EndScrollView ();

    }
}
