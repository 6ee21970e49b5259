/*
 * Fires a projectile from this transform on Space or on a touch released over the shoot button,
 * with a cooldown, and draws a reload bar. fireMechanism holds the state: index 0 is launch speed,
 * 1 the earliest time of the next shot, 2 the delay added after each shot, and 3 must be zero for
 * the key or a touch to trigger. Update turns a touch release into enableFire, which the shot
 * consumes. OnGUI reads the same next-shot time to size the bar and show its text.
 */
using System;
using UnityEngine;
[Serializable]
public class fire : MonoBehaviour
{
    public Rigidbody artiBullet;
    public Transform artiFire;
    public int loadedWidth = 150;
    public bool enableFire;
    public Texture2D[] fireButtons;
    public GUITexture fireObject;
    public GUISkin guiSkin;
    public float[] fireMechanism = new float[4];
    /// <summary>
    /// Entries 0 and 1 need a GUITexture (bar frame and fill) and entry 2 a GUIText.
    /// </summary>
    public GameObject[] fireObjects=new  GameObject[3];
    void Start()
    {
        fireMechanism[0] = 250;
        fireMechanism[1] = Time.time;
        fireMechanism[3] = 0;
        float fireObjWidth;
        Rect fireObjInset;
        float fireObjHeight;
        Rect fireObjHInset;
        // Set shoot button based on current Screen resolution
        if(Screen.width >= 1100)
        {
            // Wide screens scale the 120 by 126 button against 1440 by 960 and narrower ones
            // against 1000 by 667. At 1440 wide the width is 120; at 800 wide it is 96.
            fireObjWidth     = 120 * (Screen.width*1.0f/1440.0f)  ;
            // pixelInset is a Rect struct, so it is copied, edited and assigned back; editing the
            // copy alone would not resize the button.
            fireObjInset     = fireObject.pixelInset;
            fireObjInset.width = fireObjWidth;
            fireObject.pixelInset = fireObjInset;

            fireObjHeight     = 126 * (Screen.height*1.0f/960) ;
            fireObjHInset     = fireObject.pixelInset;
            fireObjHInset.height = fireObjHeight;
            fireObject.pixelInset = fireObjHInset;

        }else{
            fireObjWidth     = 120 * (Screen.width*1.0f/1000);
            fireObjInset     = fireObject.pixelInset;
            fireObjInset.width = fireObjWidth;
            fireObject.pixelInset = fireObjInset;

            fireObjHeight     = 126 * (Screen.height*1.0f/667) ;
            fireObjHInset     = fireObject.pixelInset;
            fireObjHInset.height = fireObjHeight;
            fireObject.pixelInset = fireObjHInset;
        }
    }
    void Update()
    {
        // If the screen is touched
        foreach (Touch touch in Input.touches) {
            bool hit = fireObject.HitTest(touch.position);
            
            // Only a release over the button counts, and only once the cooldown has passed.
            if(touch.phase == TouchPhase.Ended)
            {
                if(hit == true && fireMechanism[3] == 0)
                {
                    if(Time.time >= fireMechanism[1])
                        enableFire = true;
                }    
            } 
            
        }
        
        // The touch route skips the index 3 check because that check was made when the touch set
        // enableFire.
        if((Input.GetKeyUp(KeyCode.Space) && fireMechanism[1] <= Time.time && fireMechanism[3] == 0) 
            || (enableFire && fireMechanism[1] <= Time.time))
        {
            audio.Play();
            // Create the Bullet from the Bullet Prefab
            var bullet         = (Rigidbody)Instantiate(artiBullet, transform.position, transform.rotation);
            // Add velocity to the bullet
            bullet.velocity    = transform.TransformDirection(Vector3.forward * fireMechanism[0]);

            // Create the fire effect from the bullet prefab
            Instantiate(artiFire, transform.position, transform.rotation);
            // This needs the parent to have an AudioSource as well.
            transform.parent.audio.Play();
            // increments time of Firing
            fireMechanism[1] = Time.time + fireMechanism[2];
            enableFire       = false;
        }
        // Otherwise, reset the button textures
        else if(!enableFire && fireMechanism[1] >= Time.time){
            if(fireMechanism[3] == 0)
                fireObject.texture  = fireButtons[0];
        }else{
            if(fireMechanism[3] == 0)
                fireObject.texture  = fireButtons[1];
        }
    }
    void OnGUI() 
    {
        // Get the available time to fire and display.
        float width = 141.0f;
        GUI.skin = guiSkin;
        if(fireMechanism[1] >= Time.time)
        {
            // The fill width is 141 divided by the remaining seconds plus one. With 3 seconds left
            // it is 141/4, truncated to 35. With 0.5 left it is 94, reaching the full 141 when
            // ready.
            loadedWidth = (int)(width/((fireMechanism[1] + 1) - Time.time));
            fireObjects[2].guiText.enabled = true;
        }else{
            loadedWidth =(int)width;    
            fireObjects[2].guiText.enabled = false;
        }
        // Position
        // update the status position
        float yDrag;
        Rect yDragInset                   = fireObjects[0].guiTexture.pixelInset;
        // The frame is offset by half of 145 and the fill by half of 141, so the fill starts 2
        // pixels inside the frame's left edge.
        yDrag                             = -(width + 4)/2;
        yDragInset.x                      = yDrag;
        fireObjects[0].guiTexture.pixelInset     = yDragInset;

        float yOrig;
        Rect yOrigInset                   = fireObjects[0].guiTexture.pixelInset;
        // Screen.height/2 is integer division; both bars sit 20 pixels above half a screen height
        // below their anchor.
        yOrig                             = -Screen.height/2 + 20;
        yOrigInset.y                      = yOrig;
        fireObjects[0].guiTexture.pixelInset     = yOrigInset;

        // Second Object  
        float yDrag2;
        Rect yDrag2Inset                   = fireObjects[1].guiTexture.pixelInset;
        yDrag2                             = -width/2;
        yDrag2Inset.x                      = yDrag2;
        fireObjects[1].guiTexture.pixelInset     = yDrag2Inset;

        float yOrig2;
        Rect yOrig2Inset                   = fireObjects[1].guiTexture.pixelInset;
        yOrig2                             = -Screen.height/2 + 20;
        yOrig2Inset.y                      = yOrig2;
        fireObjects[1].guiTexture.pixelInset     = yOrig2Inset;

        int yStat                          = loadedWidth;      
        Rect rectFireStat                  = fireObjects[1].guiTexture.pixelInset;
        rectFireStat.width                 = yStat;
        fireObjects[1].guiTexture.pixelInset     = rectFireStat;               

        // Third Object
        float textPos1                     = fireObjects[0].guiTexture.pixelInset.x;
        Vector2 modStat1                   = fireObjects[2].guiText.pixelOffset;
        modStat1.x                         = textPos1;
        fireObjects[2].guiText.pixelOffset      = modStat1;

        // The countdown text takes the frame's x and sits 55 pixels above its y.
        float textPos2                     = fireObjects[0].guiTexture.pixelInset.y + 55;
        Vector2 modStat2                   = fireObjects[2].guiText.pixelOffset;
        modStat2.y                         = textPos2;
        fireObjects[2].guiText.pixelOffset      = modStat2; 
    }

}
