using UnityEngine;
[System.Serializable]
public class Melting_Script : MonoBehaviour
 {
// Use this for initialization
public void Start ()
 {}
	// Update is called once per frame
public void Update ()
 {}

public void Main () {}
}
