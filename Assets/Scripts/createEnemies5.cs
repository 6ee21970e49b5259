/*
 * Mission 5 spawner: inherits createEnemies4 whole and adds nothing.
 */
using UnityEngine;

[System.Serializable]
public class createEnemies5 : createEnemies4 {}
