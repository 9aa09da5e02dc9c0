/*
 * Watches Stone-tagged colliders in this side trigger and sets the matching static Disable flags
 * on Swipe2 and FireScript while a stone is inside.
 */
using System;
using UnityEngine;
[System.Serializable]
public class Sides : MonoBehaviour
 {
public string Side;
public void OnTriggerEnter(Collider thing)
 {
if(thing.gameObject.tag == "Fire") 
{
}
if(thing.gameObject.tag == "Stone") 
{
// Side must be exactly "Left" or "Right"; any other string makes the trigger do nothing.
if(Side == "Left") {
Swipe2.DisableLeft = true;
FireScript.DisableLeft = true;
}
if(Side == "Right") {
Swipe2.DisableRight = true;
FireScript.DisableRight = true;
}
}
}
/// <summary>
/// A stone leaving this side clears the block.
/// </summary>
public void OnTriggerExit (Collider thing) {
if(thing.gameObject.tag != "Stone") return;
if(Side == "Left") {
Swipe2.DisableLeft = false;
FireScript.DisableLeft = false;
}
if(Side == "Right") {
Swipe2.DisableRight = false;
FireScript.DisableRight = false;
}
}

public void Main () {}
}
