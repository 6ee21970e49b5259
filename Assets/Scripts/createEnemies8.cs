/*
 * Mission 8 spawner: inherits createEnemies4 whole and adds nothing.
 */
using UnityEngine;

[System.Serializable]
public class createEnemies8 : createEnemies4 {}
