/*
 * Plays one-shot texture sequences on this object's renderer when other code raises a static flag:
 * Update starts the matching coroutine and clears the flag, and each coroutine swaps in five
 * textures between 0.4 s and 0.8 s after it starts.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class FaceAnimations : MonoBehaviour 
{
	[NonSerialized]
	public static bool IceToFireToggle;
	public Texture IceToFire1;
	public Texture IceToFire2;
	public Texture IceToFire3;
	public Texture IceToFire4;
	public Texture IceToFire5;
	[NonSerialized]
	public static bool FireToRockToggle;
	public Texture FireToRock1;
	public Texture FireToRock2;
	public Texture FireToRock3;
	public Texture FireToRock4;
	public Texture FireToRock5;
	
	public virtual void Update () 
	{
		// The flag is static, so with several instances only the first whose Update sees it starts
		// the sequence, and the rest find it already cleared.
		if(IceToFireToggle)
		{
			StartCoroutine(IceToFire());
			IceToFireToggle = false;
			
		}
		if(FireToRockToggle)
		{
			StartCoroutine(FireToRock());
			FireToRockToggle = false;
		
		}
	}
	
	public virtual IEnumerator IceToFire()
	{
	yield return new WaitForSeconds(0.4f);
	renderer.material.mainTexture = IceToFire1;
	yield return new WaitForSeconds(0.1f);
	renderer.material.mainTexture = IceToFire2;
	yield return new WaitForSeconds(0.1f);
	renderer.material.mainTexture = IceToFire3;
	yield return new WaitForSeconds(0.1f);
	renderer.material.mainTexture = IceToFire4;
	yield return new WaitForSeconds(0.1f);
	renderer.material.mainTexture = IceToFire5;
	}
	
	/// <summary>
	/// Can run alongside IceToFire on the same renderer; whichever sets a texture last is what
	/// shows.
	/// </summary>
	public virtual IEnumerator FireToRock()
	{
	yield return new WaitForSeconds(0.4f);
	renderer.material.mainTexture = FireToRock1;
	yield return new WaitForSeconds(0.1f);
	renderer.material.mainTexture = FireToRock2;
	yield return new WaitForSeconds(0.1f);
	renderer.material.mainTexture = FireToRock3;
	yield return new WaitForSeconds(0.1f);
	renderer.material.mainTexture = FireToRock4;
	yield return new WaitForSeconds(0.1f);
	renderer.material.mainTexture = FireToRock5;
	}
}
