/*
 * When a Fire-tagged collider touches it, the object flashes its texture and then casts a short
 * ray in each of four directions. Each neighbouring block it finds is copied to the marker on the
 * opposite side, and originals with certain tags are destroyed. After that it sets
 * Instancer2.CallStart and destroys itself. The four Block fields hold these neighbours, and
 * NullObject fills in for a side with no neighbour, so the name and tag checks always have an
 * object to read. Update restores that placeholder after a neighbour is destroyed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LightningScript : MonoBehaviour
 {
/// <summary>
/// Kept inactive from Start until Zap activates it.
/// </summary>
public GameObject PE;
/// <summary>
/// Left, Right, Up and Down are read only for their positions. Each one receives the copy of the
/// neighbour found on the opposite side, and Update treats a destroyed marker as no neighbour on
/// that side.
/// </summary>
public GameObject Left;
public GameObject Right;
public GameObject Up;
public GameObject Down;
public Texture Darkened;
public Texture Original;
public GameObject BlockBacking;
GameObject BlockUp;
GameObject BlockDown;
GameObject BlockLeft;
GameObject BlockRight;
/// <summary>
/// Static, so every instance writes to and reads from the same raycast results.
/// </summary>
[System.NonSerialized]
public static RaycastHit hitUp;
[System.NonSerialized]
public static RaycastHit hitDown;
[System.NonSerialized]
public static RaycastHit hitLeft;
[System.NonSerialized]
public static RaycastHit hitRight;
public AudioClip Argh;
public AudioClip Eep;
public GameObject Mouth;
public Texture Sprite1;
public Texture Sprite2;
public Texture Sprite3;
public GameObject NullObject;
/// <summary>
/// Shared by all instances: the first Update of any instance plays the mouth animation and clears
/// the flag, so later instances skip it.
/// </summary>
[System.NonSerialized]
static public bool AnimOn = true;
// Use this for initialization
public void Start ()
 {
PE.active = false;
}
public void OnTriggerEnter (Collider other)
 {
if(other.gameObject.tag == "Fire")
 {
Destroy(other.gameObject);
// The mouth animation and the zap run side by side, and Zap has already run up to its first wait
// before StartCoroutine returns.
StartCoroutine(PlayAnim());
StartCoroutine(Zap());
BlockUp = NullObject;
BlockDown = NullObject;
BlockLeft = NullObject;
BlockRight = NullObject;
}
}
public IEnumerator Zap()
 {
PE.active = true;
   // Starting from NullObject means a direction whose ray misses keeps the placeholder, so the
   // name checks below still have an object.
   BlockUp = NullObject;
   BlockDown = NullObject;
   BlockLeft = NullObject;
   BlockRight = NullObject;
   audio.PlayOneShot(Argh);
   Destroy(BlockBacking);
// Alternates Darkened and Original every 0.1 s, six waits or 0.6 s of flashing, and ends on
// Darkened before the neighbours are looked up.
renderer.material.mainTexture = Darkened;
yield return new WaitForSeconds(0.1f);
renderer.material.mainTexture = Original;
yield return new WaitForSeconds(0.1f);
renderer.material.mainTexture = Darkened;
yield return new WaitForSeconds(0.1f);
renderer.material.mainTexture = Original;
yield return new WaitForSeconds(0.1f);
renderer.material.mainTexture = Darkened;
yield return new WaitForSeconds(0.1f);
renderer.material.mainTexture = Original;
yield return new WaitForSeconds(0.1f);
renderer.material.mainTexture = Darkened;
// Each ray reaches 0.8 units, so only something within that distance counts as a neighbour, and a
// Floor hit below is ignored.
if(Physics.Raycast (transform.position, Vector3.up, out hitUp, 0.8f)) BlockUp = hitUp.transform.gameObject;
if(Physics.Raycast (transform.position, Vector3.down, out hitDown, 0.8f))
 {
BlockDown = hitDown.transform.gameObject;
if(BlockDown.tag == "Floor") BlockDown = NullObject;
}
if(Physics.Raycast (transform.position, Vector3.left, out hitLeft, 0.8f)) BlockLeft = hitLeft.transform.gameObject;
if(Physics.Raycast (transform.position, Vector3.right, out hitRight, 0.8f)) BlockRight = hitRight.transform.gameObject;
// Objects named Cube, SideBoundsLeft, SideBoundsRight, Side or SideL drop to NullObject, so they
// are neither copied nor destroyed.
if(BlockUp.name == "Cube") BlockUp = NullObject;
if(BlockDown.name == "Cube") BlockDown = NullObject;
if(BlockLeft.name == "Cube") BlockLeft = NullObject;
if(BlockRight.name == "Cube") BlockRight = NullObject;
if(BlockUp.name == "SideBoundsLeft") BlockUp = NullObject;
if(BlockDown.name == "SideBoundsLeft") BlockDown = NullObject;
if(BlockLeft.name == "SideBoundsLeft") BlockLeft = NullObject;
if(BlockRight.name == "SideBoundsLeft") BlockRight = NullObject;
if(BlockUp.name == "SideBoundsRight") BlockUp = NullObject;
if(BlockDown.name == "SideBoundsRight") BlockDown = NullObject;
if(BlockLeft.name == "SideBoundsRight") BlockLeft = NullObject;
if(BlockRight.name == "SideBoundsRight") BlockRight = NullObject;
if(BlockUp.name == "Side") BlockUp = NullObject;
if(BlockDown.name == "Side") BlockDown = NullObject;
if(BlockLeft.name == "Side") BlockLeft = NullObject;
if(BlockRight.name == "Side") BlockRight = NullObject;
if(BlockUp.name == "SideL") BlockUp = NullObject;
// Mirrors each neighbour with this object's rotation: above goes to Down, below to Up, left to
// Right, right to Left. A dropped side copies NullObject instead.
Instantiate(BlockUp, Down.transform.position, transform.rotation);
if(BlockDown.name == "SideL") BlockDown = NullObject;
Instantiate(BlockDown, Up.transform.position, transform.rotation);
if(BlockLeft.name == "SideL") BlockLeft = NullObject;
Instantiate(BlockLeft, Right.transform.position, transform.rotation);
if(BlockRight.name == "SideL") BlockRight = NullObject;
Instantiate(BlockRight, Left.transform.position, transform.rotation);
// Only originals tagged Ice, Stone, Snow, Lightning or Key are removed; any other neighbour stays
// in place alongside its copy.
if(BlockUp.tag == "Ice") Destroy(BlockUp);
if(BlockDown.tag == "Ice") Destroy(BlockDown);
if(BlockLeft.tag == "Ice") Destroy(BlockLeft);
if(BlockRight.tag == "Ice") Destroy(BlockRight);
if(BlockUp.tag == "Stone") Destroy(BlockUp);
if(BlockDown.tag == "Stone") Destroy(BlockDown);
if(BlockLeft.tag == "Stone") Destroy(BlockLeft);
if(BlockRight.tag == "Stone") Destroy(BlockRight);
if(BlockUp.tag == "Snow") Destroy(BlockUp);
if(BlockDown.tag == "Snow") Destroy(BlockDown);
if(BlockLeft.tag == "Snow") Destroy(BlockLeft);
if(BlockRight.tag == "Snow") Destroy(BlockRight);
if(BlockUp.tag == "Lightning") Destroy(BlockUp);
if(BlockDown.tag == "Lightning") Destroy(BlockDown);
if(BlockLeft.tag == "Lightning") Destroy(BlockLeft);
if(BlockRight.tag == "Lightning") Destroy(BlockRight);
if(BlockUp.tag == "Key") Destroy(BlockUp);
if(BlockDown.tag == "Key") Destroy(BlockDown);
if(BlockLeft.tag == "Key") Destroy(BlockLeft);
if(BlockRight.tag == "Key") Destroy(BlockRight);
BlockUp = NullObject;
BlockDown = NullObject;
BlockLeft = NullObject;
BlockRight = NullObject;
Instancer2.CallStart = true;
Destroy(gameObject);
yield return new WaitForSeconds(0.1f);
renderer.material.mainTexture = Original;
yield return new WaitForSeconds(0.1f);
renderer.material.mainTexture = Darkened;
yield return new WaitForSeconds(0.1f);
renderer.material.mainTexture = Original;
yield return new WaitForSeconds(0.1f);
renderer.material.mainTexture = Darkened;
yield return new WaitForSeconds(0.1f);
renderer.material.mainTexture = Original;
yield return new WaitForSeconds(0.1f);
}
	public void Update () {
if(AnimOn) {
StartCoroutine(PlayAnim());
AnimOn = false;
}
// Destroyed neighbours compare equal to null under Unity's object equality, so they fall back to
// NullObject before any tag read; a destroyed marker also clears its side.
if(BlockRight == null) BlockRight = NullObject;
if(BlockLeft == null) BlockLeft = NullObject;
if(BlockUp == null) BlockUp = NullObject;
if(BlockDown == null) BlockDown = NullObject;
if(BlockDown.tag == "Floor") BlockDown = NullObject;
if(Left == null) BlockLeft = NullObject;
if(Right == null) BlockRight = NullObject;
if(Up == null) BlockUp = NullObject;
if(Down == null) BlockDown = NullObject;
}
/// <summary>
/// Steps the mouth through Sprite1, Sprite2 and Sprite3 at 0.2 s intervals, leaving Sprite3
/// showing.
/// </summary>
public IEnumerator PlayAnim()
 {
Mouth.renderer.material.mainTexture = Sprite1;
yield return new WaitForSeconds(0.2f);
Mouth.renderer.material.mainTexture = Sprite2;
yield return new WaitForSeconds(0.2f);
Mouth.renderer.material.mainTexture = Sprite3;
yield return new WaitForSeconds(0.2f);
  }
/// <summary>
/// A click plays Eep and the mouth animation without zapping.
/// </summary>
public void OnMouseDown()
 {
audio.PlayOneShot(Eep);
StartCoroutine(PlayAnim());
}

public void Main () {}
}
