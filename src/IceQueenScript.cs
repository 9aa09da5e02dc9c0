/*
 * Counts Fire-tagged trigger hits in a static counter, spawning PE and dropObject after each hit
 * and swapping itself for Melting and PE on the third.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class IceQueenScript : MonoBehaviour {

	/// <summary>
	/// Static, so every instance shares it, and each Start resets it.
	/// </summary>
	[System.NonSerialized]
	public static int HitCount;
	public GameObject PE;
	public GameObject Melting;
	[System.NonSerialized]
	public static Vector3 TransformPositionRock;
	public Transform dropObject;

	public virtual void Start () {
		PE.active = false;
		HitCount = 0;
	}
	
	public virtual IEnumerator OnTriggerEnter (Collider thing) {
		if(thing.gameObject.tag == "Fire")
		{
			Destroy(thing.gameObject);
			thing = null;
			yield return new WaitForSeconds(0.1f);
			Instantiate(PE, gameObject.transform.position, transform.rotation);
			HitCount++;
			Instancer2.CallStart = true;
			Instantiate(dropObject, TransformPositionRock, transform.rotation);	

			if (HitCount == 3) 
			{
				// Destroy takes effect at frame end, so the position below is still readable.
				Destroy(gameObject);
		  		Instantiate(Melting, gameObject.transform.position, transform.rotation);					
		  		Instantiate(PE, gameObject.transform.position, transform.rotation);
			}
		}
	}

	public virtual void Main () {}
}
