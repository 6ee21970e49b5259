/*
 * Shows one full-screen texture and loads scene 1 once three seconds have passed since Start.
 */
using System;
using UnityEngine;
[Serializable]
public class splash : MonoBehaviour
{
    public Texture2D tex;
    public float time;
    void Start()
    {
        time = Time.time+3;
    }
    void Update()
    {
        if(Time.time >= time)
            Application.LoadLevel(1);
    }
    void OnGUI() 
    {
         GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);
    }
}
