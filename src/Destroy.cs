/*
 * Destroys its object one second after the first Update; every frame until then starts another
 * Wake.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class Destroy : MonoBehaviour 
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		StartCoroutine(Wake());
	}

	public virtual IEnumerator Wake()
	{	
		yield return new WaitForSeconds(1);
		Destroy(gameObject);	
	}
}
