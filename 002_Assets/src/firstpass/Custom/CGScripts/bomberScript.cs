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
    var rotation = transform.localRotation;
    rotation.x = 0;
    transform.localRotation = rotation;
    transform.TransformDirection(transform.forward);
  }

  public virtual void Update()
  {
    transform.Translate(transform.forward * 80 * Time.deltaTime);
  }
}
