/*
 * Removes the bullet two seconds after it wakes, or at its first collision, where it spawns the
 * flames prefab at the first contact point.
 */
using System;
using UnityEngine;
[Serializable]
public class bulletScript : MonoBehaviour
{
    public Transform flames;
    void Awake()
    {
       Destroy(this.gameObject,2);
    }
    void OnCollisionEnter(Collision e)
    {
     	ContactPoint contact       = e.contacts[0];
        Quaternion rotation        = Quaternion.identity;
        Vector3 position           = contact.point;
        Instantiate(flames, position, rotation);
        Destroy(this.gameObject);

    }
}
