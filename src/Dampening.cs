/*
 * Each physics step rescales the rigidbody's horizontal velocity and leaves y and z as they were.
 */
using System;
using UnityEngine;
[Serializable]
public class Dampening : MonoBehaviour 
{
	public float damp;
	
	public Dampening(){ damp = 1.01f;}
	
	public virtual void FixedUpdate () 
	{
		// With damp 1.01 the factor is -0.01, so 5 becomes -0.05.
		float horizontalSpeed = rigidbody.velocity.x * (1-damp);
		Vector3 temp = rigidbody.velocity;
		temp.x = horizontalSpeed;
		rigidbody.velocity = temp;	
	}
	
}
