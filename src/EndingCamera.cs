using System;
using UnityEngine;
[Serializable]
public class EndingCamera : MonoBehaviour 
{
	/// <summary>
	/// Empty constructor, Start and Update; the component does nothing on its own.
	/// </summary>
	public EndingCamera() {}

	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
