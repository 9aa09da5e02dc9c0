/*
 * Gives a mouth a chance to speak: one second after PlaySound starts, a one-in-five roll decides
 * whether to play a clip and step Mouth's texture through three sprites, after which the object
 * carrying this script destroys itself.
 */
using System;
using UnityEngine;

using System.Collections;
[Serializable]
public class ActiveMouthSoundScript : MonoBehaviour 
{
	public AudioClip Audio1;	
	public AudioClip Audio2;
	
	private AudioClip AudioPlay;
	private bool AudioToggle = true;
	
	public GameObject Mouth;
	
	public Texture Sprite1;
	public Texture Sprite2;
	public Texture Sprite3;

	public virtual void Start()
	{
		// AudioToggle starts true, so this flip leaves it false before PlaySound first reads it.
		AudioToggle = !AudioToggle;
		StartCoroutine(PlaySound());
	}
	
	public virtual IEnumerator PlayAnim()
	{
			GameObject SpecificMouth = Mouth;
			SpecificMouth.renderer.material.mainTexture = Sprite1;
			yield return new WaitForSeconds(0.2f);
			SpecificMouth.renderer.material.mainTexture = Sprite2;
			yield return new WaitForSeconds(0.2f);
			SpecificMouth.renderer.material.mainTexture = Sprite3;
			yield return new WaitForSeconds(0.2f);
		// Destroys the object holding this script, not Mouth, after three 0.2 s frames.
		Destroy(gameObject);
	}
	
	public virtual IEnumerator PlaySound()
	{
	// Int Range excludes the upper bound, so the roll is 0 to 4 and only the value 2 plays.
	int randomInt = UnityEngine.Random.Range(0,5);
	yield return new WaitForSeconds(1);
		if(randomInt == 2)
		{
		if(AudioToggle)
		AudioPlay = Audio1;
		
		if(AudioToggle == false)
		AudioPlay = Audio2;
		
		audio.PlayOneShot(AudioPlay);
		StartCoroutine(PlayAnim());
		}
	}
	
	public virtual void Repeater()
	{
	StartCoroutine(PlaySound());
	}

}
