/*
 * While the shared DestroyBlock flag is set, every instance starts a one-second delay each frame,
 * after which the shared Lightning object is destroyed and the flag cleared.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class DestroyTriggered : MonoBehaviour 
{
	[NonSerialized]
	public static bool DestroyBlock;
	[NonSerialized]
	public static GameObject Lightning;
	
	public virtual void Start() 
	{	
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{	
		if(DestroyBlock)
		StartCoroutine(Destroy());
	}

	public virtual IEnumerator Destroy()
	{	
		yield return new WaitForSeconds(1);
		Destroy(Lightning);
		DestroyBlock = false;
	}
}
