/*
 * Mission 9 spawner: inherits createEnemies4 whole and adds nothing.
 */
using UnityEngine;

[System.Serializable]
public class createEnemies9 : createEnemies4 {}
