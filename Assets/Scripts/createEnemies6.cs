/*
 * Mission 6 spawner: inherits createEnemies4 whole and adds nothing.
 */
using UnityEngine;

[System.Serializable]
public class createEnemies6 : createEnemies4 {}
