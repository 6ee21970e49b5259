/*
 * Draws a full-screen background and a framed, vertically scrolling texture panel, and loads scene
 * 2 when Escape is released. On every GUI pass, OnGUI recomputes width and height ratios against a
 * 1440 by 920 layout. Each rectangle, scrollbar size and offset is written in layout pixels and
 * multiplied by one of those ratios.
 */
using System;
using UnityEngine;
[Serializable]
public class Controls  : MonoBehaviour
{

    public float scrWidth;
    public float ratioW;
    public float scrHeight;
    public float ratioH;
    public Vector2 scrollPos;
    public GUISkin custSkin;
    public Texture[] scrollTextures;
    public GUIStyle guiStyle;
    public GUIStyle scrollBar;
    void Start()
    {
         
    }

    void Update()
    {
        Screen.sleepTimeout = 0;
        if(Input.GetKeyUp("escape"))
            Application.LoadLevel(2);
    }
         
    void OnGUI() 
    {   
        scrWidth            = Screen.width;
        // On a 720 by 460 screen both ratios are 0.5, so the 1000-wide scroll content becomes 500
        // pixels.
        ratioW              = (scrWidth)/1440;

        scrHeight           = Screen.height;
        ratioH              = (scrHeight)/920;

        GUI.skin = custSkin;
        // These sizes are written into the custSkin asset itself, so anything else drawn with this
        // skin sees them too.
        custSkin.verticalScrollbarThumb.fixedWidth = 37 * ratioW ;
        custSkin.verticalScrollbarThumb.fixedHeight = 98 * ratioH ;
        custSkin.verticalScrollbar.padding.bottom = (int)(-470 * ratioH);
        custSkin.verticalScrollbar.fixedWidth = 30 * ratioW ;

        GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), scrollTextures[3], ScaleMode.StretchToFill, true);

        Rect scrollContent      = new Rect(scrWidth/2 - 505 * ratioW, 140 * ratioH, 1000 * ratioW, 1300 * ratioH);
        Rect scrollPane         = new Rect(scrWidth/2 - 504 * ratioW, 160 * ratioH, 1060 * ratioW, 610 * ratioH); 
        GUI.DrawTexture(new Rect(50 * ratioW, 90 * ratioH, 1272 * ratioW, 748* ratioH), scrollTextures[0], ScaleMode.StretchToFill, true);
        GUI.DrawTexture(new Rect(1252 * ratioW, 155 * ratioH, 12 * ratioW, 612 * ratioH), scrollTextures[1], ScaleMode.StretchToFill, true);
        
        scrollPos.x             = 0;
        // The returned position is stored back so scrolling persists between frames. x was zeroed
        // first because the final argument shows only a vertical bar.
        scrollPos               = GUI.BeginScrollView (scrollPane, scrollPos, scrollContent, false, true);
        GUI.DrawTexture(new Rect(scrWidth/2 - 492 * ratioW, 120 * ratioH, 1000 * ratioW, 1250* ratioH), scrollTextures[2], ScaleMode.StretchToFill, true);
        GUI.EndScrollView ();

    }
}
