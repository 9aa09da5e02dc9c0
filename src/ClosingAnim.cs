/*
 * Runs the ending sequence: after 15 s the FadeClose overlay on the same object darkens and
 * credits show, then 40 s later the overlay starts clearing and MainMenu loads.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class ClosingAnim : MonoBehaviour 
{
	[NonSerialized]
	public static bool ShowGUI;
	public GUIStyle customGUI;
	
	public virtual void Start()
	{
		StartCoroutine(Pan());
		// Clearing here still comes before Pan's write, because Pan sets ShowGUI only after its
		// first 15 s wait.
		ShowGUI = false;
	}
	
	public virtual IEnumerator Pan()
	{	
			FadeClose fade = GetComponent<FadeClose>();
			yield return new WaitForSeconds(15);
			fade.fadeOut();
			ShowGUI = true;						
			yield return new WaitForSeconds(40);
			fade.fadeIn();
			Application.LoadLevel("MainMenu");	
			yield return new WaitForSeconds(2);
	}
	
	public virtual void ResetPan()
	{
		StartCoroutine(Pan());
	}

	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
	}
}
