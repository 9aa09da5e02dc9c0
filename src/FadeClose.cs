/*
 * Gives the same full-screen fade as Fade, plus four credit labels drawn while ClosingAnim.ShowGUI
 * is set; ClosingAnim sets the direction through fadeOut and fadeIn.
 */
using System;
using UnityEngine;
[Serializable]
public class FadeClose : MonoBehaviour {

	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	
	public int drawDepth = -1000;
	private float alpha = 1f;
	private int fadeDir = -1;
	public GUIStyle customGUI;
	[NonSerialized]
	public static string Naration;
	[NonSerialized]
	public static string Naration1;
	[NonSerialized]
	public static string Naration0;
	[NonSerialized]
	public static string Naration2;
	[NonSerialized]
	public static string Naration3;
	[NonSerialized]
	public static string Naration4;
	[NonSerialized]
	public static string Naration5;



	public virtual void OnGUI()
	{
	alpha += fadeDir * fadeSpeed * Time.deltaTime;	
	alpha = Mathf.Clamp01(alpha);
	
	// The labels below use this alpha too, so the credits become visible as the overlay turns
	// opaque.
	GUI.color = new Color (GUI.color.r, GUI.color.g, GUI.color.b, alpha);
	GUI.depth = drawDepth;
	GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), fadeOutTexture);

	
	// Label tops are the height divided by 10, 3.5, 2.1 and 1.5: at 1080 pixels about 108, 309,
	// 514 and 720.
	if(ClosingAnim.ShowGUI)
	{
		GUI.Label(new Rect((Screen.width / 16f), Screen.height /10f, Screen.width / 1.1f, Screen.height / 3f), "Credits", customGUI);
		GUI.Label(new Rect((Screen.width / 16f), Screen.height /3.5f, Screen.width / 1.1f, Screen.height / 3f), "Art/Development        : Alex Rowan", customGUI);
		GUI.Label(new Rect((Screen.width / 16f), Screen.height /2.1f, Screen.width / 1.1f, Screen.height / 3f), "Voice Acting                : Sam Ellery", customGUI);
		GUI.Label(new Rect((Screen.width / 16f), Screen.height /1.5f, Screen.width / 1.1f, Screen.height / 3f), "Audio                           : Chris Dunmore", customGUI);
		
	}
	}
	
	public virtual void fadeIn()
	{
		fadeDir = -1;
	}
	
	public virtual void fadeOut()
	{
		// With fadeDir at 1 the overlay becomes opaque, which takes about 3.3 s at fadeSpeed 0.3.
		fadeDir = 1;
	}
	
	public virtual void Start ()
	{
		// Resets to opaque so the scene opens covered and then clears, since fadeDir starts at -1.
		alpha = 1;
	}	

	/// <summary>
	/// Fills the shared narration statics; OnGUI here draws fixed credit text and does not read
	/// them.
	/// </summary>
	public virtual void Main () {
		Naration1 = "It was not always as you see. Once we roamed as free as the molten rock…";
		Naration2 = "But one fell day, a chill wind swept over our lands…";
		Naration3 = "Those who dwelled on the planes were caught in its grip, and imprisoned with shackles of stone…";
		Naration4 = "And now the valley belongs to the frost and the snow…";
		Naration5 = "But no longer!...";
	}
}
