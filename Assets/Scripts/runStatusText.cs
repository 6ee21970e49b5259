/*
 * Waits until the object's audio stops playing, then destroys its AudioSource and this component,
 * leaving the object itself.
 */
using System;
using UnityEngine;

[System.Serializable]
public class runStatusText : MonoBehaviour {
    public virtual void Update() {
        if (!this.audio.isPlaying) {
            UnityEngine.Object.Destroy(this.gameObject.GetComponent(typeof(AudioSource)));
            UnityEngine.Object.Destroy(this.gameObject.GetComponent(typeof(runStatusText)));
        }
    }
}
