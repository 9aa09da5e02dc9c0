using UnityEngine;
using System.Collections;

[System.Serializable]
public class IceMelts : MonoBehaviour {

	public AudioClip Audio1;
	public AudioClip Audio2;	
	private AudioClip AudioPlay;	

	public virtual void Start () 
	{
		// Integer Range excludes the maximum, so randomInt is 0 to 9: Audio1 on 0, Audio2 on 5,
		// otherwise no clip.
		int randomInt = UnityEngine.Random.Range(0,10);
		if(randomInt == 0) 	AudioPlay = Audio1;
			else 	AudioPlay = null;
		if(randomInt == 5)	AudioPlay = Audio2;
		if(randomInt == 10)		randomInt = 0;
		StartCoroutine (PlaySound());
	}

	public virtual IEnumerator PlaySound () {			
			if(AudioPlay != null) audio.PlayOneShot(AudioPlay);
			yield return new WaitForSeconds(1.8f);	
		 	Destroy(gameObject);	    
	}

	public virtual void Main () {}
}
