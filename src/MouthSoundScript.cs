/*
 * Once a second, rolls a small chance to play a sound with a three-frame mouth animation,
 * alternating between the two clips.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class MouthSoundScript : MonoBehaviour
 {
public AudioClip Audio1;
public AudioClip Audio2;
AudioClip AudioPlay;
bool AudioToggle;
public GameObject Mouth;
public Texture Sprite1;
public Texture Sprite2;
public Texture Sprite3;
public MouthSoundScript () {
AudioToggle = true;
}
// Use this for initialization
public void Start ()
 {
StartCoroutine(PlaySound());
}
public IEnumerator PlayAnim()
 {
	GameObject SpecificMouth = Mouth;
SpecificMouth.renderer.material.mainTexture = Sprite1;
yield return new WaitForSeconds(0.2f);
SpecificMouth.renderer.material.mainTexture = Sprite2;
yield return new WaitForSeconds(0.2f);
SpecificMouth.renderer.material.mainTexture = Sprite3;
yield return new WaitForSeconds(0.2f);
}
public IEnumerator PlaySound()
 {
// Integer Random.Range excludes 300, so the roll is 0 to 299, and matching 150 gives a 1-in-300
// chance per one-second cycle.
int randomInt = Random.Range(0, 300);
yield return new WaitForSeconds(1);
if(randomInt == 150)
{
// AudioToggle starts true, so the first sound is Audio1, then Audio2, and so on.
if(AudioToggle) AudioPlay = Audio1;
if(!AudioToggle) AudioPlay = Audio2;
audio.PlayOneShot(AudioPlay);
StartCoroutine(PlayAnim());
AudioToggle = !AudioToggle;
}
// Starts a fresh PlaySound, so the roll repeats every second for as long as the object lives.
Repeater();
}
public void Repeater() {
StartCoroutine(PlaySound());
}

public void Main () {}
}
