/*
 * Auto-scrolls a tall texture while its audio plays, and offers a play/pause button. Update adds
 * cacheTime to scrollPos.y each frame while running and not userTouched. OnGUI lays everything out
 * against 1440 by 920 and picks the button from audioStatus and whether the AudioSource is
 * playing. audioStatus doubles as the button texture index: 4 while playing or finished, 5 while
 * paused. Escape stops the audio and loads scene 2.
 */
using System;
using UnityEngine;
[Serializable]
public class intro  : MonoBehaviour
{

    public float scrWidth;
    public float ratioW;
    public float scrHeight;
    public float ratioH;
    public bool userTouched;
    public float cacheTime;
    public bool running = true;
    public Vector2 scrollPos;
    public GUISkin custSkin;
    public Texture[] scrollTextures;
    public GUIStyle guiStyle;
    public int audioStatus = 4;
    public float time;
    public GUIStyle scrollBar;
    void Start()
    {
        // In scene 0 the audio is not started, so the first GUI pass takes the finished branch and
        // sets running to false.
        if(Application.loadedLevel != 0)
            audio.Play();
        // The step is per frame, not per second: at 60 frames per second, 0.21 scrolls about 12.6
        // pixels a second.
        cacheTime = 0.21f;
    }

    void Update()
    {
        Screen.sleepTimeout = 0;
         if(!userTouched && running)
            scrollPos.y += cacheTime;

        if(Input.GetKeyUp("escape"))
        {
            audio.Stop();
            Application.LoadLevel(2);
        }
        
    }
         
    void OnGUI() 
    {   
        scrWidth            = Screen.width;
        ratioW              = (scrWidth)/1440;

        scrHeight           = Screen.height;
        ratioH              = (scrHeight)/920;

        GUI.skin = custSkin;
        custSkin.verticalScrollbarThumb.fixedWidth = 20 * ratioW ;
        custSkin.verticalScrollbarThumb.fixedHeight = 115 * ratioH ;
        custSkin.verticalScrollbar.padding.bottom = (int)(-135 * ratioH );
        custSkin.verticalScrollbar.padding.left = (int)(8 * ratioW );
        custSkin.verticalScrollbar.fixedWidth = 30 * ratioW ;
        

        GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), scrollTextures[3], ScaleMode.StretchToFill, true);
        Rect scrollContent      = new Rect(scrWidth/2 - 505 * ratioW, scrHeight/2 - 290 * ratioH, 1000 * ratioW, 3000 * ratioH);
        Rect scrollPane         = new Rect(scrWidth/2 - 504 * ratioW, scrHeight/2 - 320 * ratioH, 996 * ratioW, 658 * ratioH); 
        GUI.DrawTexture(new Rect(scrWidth/2 -590  * ratioW, scrHeight/2 - 405 * ratioH, 1180 * ratioW, 809 * ratioH), scrollTextures[0], ScaleMode.StretchToFill, true);
        GUI.DrawTexture(new Rect(scrWidth/2 + 475 * ratioW ,scrHeight/2 - 315 * ratioH, 10 * ratioW, 615 * ratioH), scrollTextures[1], ScaleMode.StretchToFill, true);
        
        scrollPos.x             = 0;
        scrollPos               = GUI.BeginScrollView (scrollPane, scrollPos, scrollContent, false, true);
            GUI.DrawTexture(new Rect(scrWidth/2 - 510 * ratioW, 100, 1000 * ratioW, 3000 * ratioH), scrollTextures[2], ScaleMode.StretchToFill, true);
        GUI.EndScrollView ();
        // Drawn after EndScrollView, so it stays fixed above the scrolling content.
        GUI.DrawTexture(new Rect(scrWidth/2 - 266 * ratioW, 0 + 10 * ratioH, 532 * ratioW, 222 * ratioH), scrollTextures[7], ScaleMode.StretchToFill, true);
        
        // Paused: the button resumes playback and restores scrolling at 0.25 per frame.
        if(audioStatus == 5 && !audio.isPlaying)
        {
            if(GUI.Button(new Rect(scrWidth/2 + 250 * ratioW, scrHeight - 115 * ratioH, 266 * ratioW, 80 * ratioH), scrollTextures[audioStatus]))
            {
                audioStatus = 4;
                cacheTime = 0.25f;
                audio.Play();
            }
        }else if(audioStatus == 4 && !audio.isPlaying){
            running = false;
            if(GUI.Button(new Rect(scrWidth/2 + 250 * ratioW, scrHeight - 115 * ratioH, 266 * ratioW, 80 * ratioH), scrollTextures[6]))
            {
                audioStatus = 4;
                running = true;
                audio.Play();
            }
        }else if(audioStatus == 4 && audio.isPlaying){
            if(GUI.Button(new Rect(scrWidth/2 + 250 * ratioW, scrHeight - 115 * ratioH, 266 * ratioW, 80 * ratioH), scrollTextures[audioStatus]))
            {
                audioStatus = 5;
                audio.Pause();
                cacheTime = 0;
            }    
        }   
    }
}
