/*
 * Mission 7 spawner: inherits createEnemies4 whole and adds nothing.
 */
using UnityEngine;

[System.Serializable]
public class createEnemies7 : createEnemies4 {}
