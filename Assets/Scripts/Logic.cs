/*
 * Cycles the scene skybox through the skies array when Fire1 or Jump is pressed, and shows each
 * material's name in the GUIText. Start shows the first sky and hides and locks the cursor, and
 * Escape releases it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Logic : MonoBehaviour {
    public Material[] skies;
    public int currentMaterial;
    public GUIText skyNameGuiText;

    public virtual void Start() {
        currentMaterial = 0;
        RenderSettings.skybox = skies[currentMaterial];
        skyNameGuiText.text = skies[currentMaterial].name;
        Screen.showCursor = false;
        Screen.lockCursor = true;
    }

    public virtual void Update() {
        if (Input.GetButtonDown("Fire1")) ToggleMaterial();
        if (Input.GetButtonDown("Jump")) ToggleMaterial();
        if (Input.GetKeyDown("escape")) {
            Screen.lockCursor = false;
            Screen.showCursor = true;
        }
    }

    public virtual void ToggleMaterial() {
        currentMaterial++;
        
        // Wraps past the last entry back to the first: with three skies, index 2 steps to 3, which
        // resets to 0.
        if (currentMaterial == skies.Length) currentMaterial = 0;
        
        RenderSettings.skybox = skies[currentMaterial];
        skyNameGuiText.text = skies[currentMaterial].name;
    }
}
