/*
 * When a Fire-tagged collider enters, stores this position in
 * IceQueenScript.TransformPositionRock.
 */
using UnityEngine;
[System.Serializable]
public class Mine : MonoBehaviour
 {
public void OnTriggerEnter(Collider thing)
 {
if(thing.gameObject.tag == "Fire") IceQueenScript.TransformPositionRock = gameObject.transform.position;
}

public void Main () {}
}
