/*
 * When the shared static Reset flag is raised, moves the object one unit right, then goes back to
 * tracking its resting position.
 */
using UnityEngine;
[System.Serializable]
public class Move_Right : MonoBehaviour
 {
public Vector3 currentPosition;
public Vector3 moveDirection;
public float t;
public bool FirstCheck;
[System.NonSerialized]
static public bool Reset;
public Move_Right () {
moveDirection = new Vector3(1, 0, 0);
FirstCheck = true;
}
// Use this for initialization
public void Start ()
 {
currentPosition = transform.position;
t = 0;
Reset = false;
}
public void Check () {
currentPosition = transform.position;
t = 0;
}
	// Update is called once per frame
public void Update ()
 {
if(transform.position == currentPosition + new Vector3(1, 0, 0)) Reset = false;
if(Reset) 
{
Start();
// Start has just zeroed t, so deltaTime + 0 + 1 is at least 1 and clamps to 1, and the whole
// one-unit step happens in this frame.
t = Mathf.Clamp01(Time.deltaTime + t + 1f);
transform.position = currentPosition + moveDirection * t;
}
if(!Reset) 
{
currentPosition = transform.position;
t = 0;
}
}

public void Main () {}
}
