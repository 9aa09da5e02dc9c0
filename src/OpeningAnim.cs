/*
 * Runs an intro of five scenes as a chain of Pan coroutines, and each pass starts the next. Every
 * pass waits, fades out, plays the current narration clip and sets Fade.Naration, then fades back
 * in and advances SceneSelect. Update shows only the scene object matching SceneSelect each frame.
 * After scene 4, level 0 is loaded and MainMenu.Skip is set.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class OpeningAnim : MonoBehaviour
 {
[System.NonSerialized]
static public int SceneSelect = 1;
[System.NonSerialized]
static public int NarationSelect = 1;
public GUIStyle customGUI;
[System.NonSerialized]
static public bool PanRight;
[System.NonSerialized]
static public bool PanLeft;
public GameObject Scene0;
public GameObject Scene1;
public GameObject Scene2;
public GameObject Scene3;
public GameObject Scene4;
public AudioClip Narration1;
public AudioClip Narration2;
public AudioClip Narration3;
public AudioClip Narration4;
public AudioClip Narration5;
public GameObject Medal;
public ParticleSystem Rain;
public float Speed;
	public OpeningAnim () {
Speed = 5f;
}
// Use this for initialization
public void Start ()
 {
   // Scene starts at 0 and narration at 1, so scene n pairs with audio Narration(n+1) and text
   // Fade.Naration(n+1). For example, the first pass plays Narration1 and sets Fade.Naration1.
   SceneSelect = 0;
   NarationSelect = 1;
   StartCoroutine(Pan());
}
public IEnumerator Pan() {
   Fade fade = GetComponent<Fade>();
   // Each pass takes Speed seconds plus the 5-second gap below, which is 10 s at the default Speed
   // of 5.
   yield return new WaitForSeconds(Speed);
   fade.fadeOut();
   PlayAudio();
   if(NarationSelect == 0) Fade.Naration = Fade.Naration0;
   if(NarationSelect == 1) Fade.Naration = Fade.Naration1;
   if(NarationSelect == 2) Fade.Naration = Fade.Naration2;
   if(NarationSelect == 3) Fade.Naration = Fade.Naration3;
   if(NarationSelect == 4) Fade.Naration = Fade.Naration4;
   if(NarationSelect == 5) Fade.Naration = Fade.Naration5;
   NarationSelect++;
   yield return new WaitForSeconds(5);
   if(Application.loadedLevel == 81) gameObject.animation.Play();   
   fade.fadeIn();
   		// SceneSelect advances only after fadeIn is called, so Update swaps to the next scene as
   		// the fade back in begins.
   		if(SceneSelect == 4) 
		{
		Application.LoadLevel(0);
		MainMenu.Skip = true;
		}
   SceneSelect++;
   // Starts the next pass as a new coroutine rather than looping inside this one.
   ResetPan();
   yield return new WaitForSeconds(2.0f);
 }
 	public void ResetPan() {
   StartCoroutine(Pan());
    }
   // Update is called once per frame
public void Update ()
 {
// Exactly one scene is active for SceneSelect values 0 to 4; any other value leaves the last state
// in place.
if(SceneSelect == 0)
  {
	Scene0.SetActiveRecursively(true);
	Scene1.SetActiveRecursively(false);
	Scene2.SetActiveRecursively(false);
	Scene3.SetActiveRecursively(false);
	Scene4.SetActiveRecursively(false);
}
if(SceneSelect == 1)
  {
	Scene0.SetActiveRecursively(false);
	Scene1.SetActiveRecursively(true);
	Scene2.SetActiveRecursively(false);
	Scene3.SetActiveRecursively(false);
	Scene4.SetActiveRecursively(false);
}
if(SceneSelect == 2)
  {
	Scene0.SetActiveRecursively(false);
	Scene1.SetActiveRecursively(false);
	Scene2.SetActiveRecursively(true);
	Scene3.SetActiveRecursively(false);
	Scene4.SetActiveRecursively(false);
	Rain.Play();
}
if(SceneSelect == 3)
  {
	Scene0.SetActiveRecursively(false);
	Scene1.SetActiveRecursively(false);
	Scene2.SetActiveRecursively(false);
	Scene3.SetActiveRecursively(true);
	Scene4.SetActiveRecursively(false);
	Medal.animation.Play();	
}
 if(SceneSelect == 4)
  {
	Scene0.SetActiveRecursively(false);
	Scene1.SetActiveRecursively(false);
	Scene2.SetActiveRecursively(false);
	Scene3.SetActiveRecursively(false);
	Scene4.SetActiveRecursively(true);	
}   }
	public void PlayAudio() {
    if(SceneSelect == 0) audio.PlayOneShot(Narration1);
    if(SceneSelect == 1) audio.PlayOneShot(Narration2);
    if(SceneSelect == 2) audio.PlayOneShot(Narration3);
    if(SceneSelect == 3) audio.PlayOneShot(Narration4);
    if(SceneSelect == 4) audio.PlayOneShot(Narration5);
	}
 public void OnGUI () {
	
	}

public void Main () {}
}
