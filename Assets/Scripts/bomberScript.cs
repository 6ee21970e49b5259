/*
 * Flies this object toward the scene object named smokeMover at 80 units per second, turned only
 * about its vertical axis, and removes it after 20 seconds.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

[Serializable]
public class bomberScript : MonoBehaviour
{
  public Transform targetZone;

  public virtual void Start()
  {
    Destroy(gameObject, 20);
    targetZone = GameObject.Find("smokeMover").transform;
    transform.LookAt(targetZone);
    var rotation = transform.localEulerAngles;
    rotation.x = 0;
    transform.localEulerAngles = rotation;
    transform.TransformDirection(transform.forward);
  }

  public virtual void Update()
  {
    transform.Translate(Vector3.forward * 80 * Time.deltaTime);
  }
}
