/*
 * Spins the object each physics step until it first touches a ground-tagged object. At that point
 * it adds drag and mass, stops the spin and attaches one smoke effect. The object is destroyed 30
 * seconds after it wakes.
 */
using System;
using UnityEngine;
[Serializable]
public class destroySmokeObject : MonoBehaviour
{
    public Transform smoke;
    public Transform launcher;
    public int numSmokes;
    public bool rotate;
    void Start()
    {
    	launcher   = GameObject.Find("colliderCube").transform;
    	rotate     = true;
    }
	void Awake()
    {
       Destroy(this.gameObject,30);
    }
    void FixedUpdate()
    {
    	if(rotate)
    	transform.Rotate(transform.right * 3);
    	// This is reapplied every physics step, so the object keeps ignoring the collider on
    	// colliderCube found in Start.
    	Physics.IgnoreCollision(launcher.collider, collider);
    }
	void OnCollisionEnter(Collision e)
    {
    	// numSmokes below 1 allows a single smoke per object.
    	if(e.gameObject.tag == "ground" && numSmokes < 1)
    	{
    		rigidbody.drag = 0.8f;
    		rigidbody.mass = 100;
    		Transform smokeObj = (Transform)Instantiate(smoke, transform.position, Quaternion.identity);
    		smokeObj.parent    = transform;
    		rotate             = false;
    		numSmokes         += 1;
    	}
    }
}
