/*
 * Spins the object about its local forward axis by speed degrees per second, frame-rate
 * independent.
 */
using UnityEngine;

public class windmilll : MonoBehaviour {
	public int speed=120;
	void Start () {
	
	}
	
	void Update () {
		transform.Rotate(Vector3.forward * speed * Time.deltaTime);
	}
}
