/*
 * A component whose Start method is empty, so attaching it does nothing.
 */
using System;
using UnityEngine;

[System.Serializable]
public class trackanim : MonoBehaviour {
    public virtual void Start() {
    }
}
