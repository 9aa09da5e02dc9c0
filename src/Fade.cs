/*
 * Draws a full-screen texture whose opacity moves toward 0 or 1 on each GUI call, with a narration
 * label on top; Start fills the static narration lines for levels 83 and 81, and fadeIn or fadeOut
 * pick the direction.
 */
using System;
using UnityEngine;
[Serializable]
public class Fade : MonoBehaviour {

	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	private float alpha = 1f;
	/// <summary>
	/// Starts at -1 with alpha 1, so a scene opens opaque and clears in about 1 / 0.3 ≈ 3.3 s.
	/// </summary>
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

	public virtual void Start ()
	{
		alpha = 1;
		// This copies Naration0 before either branch sets it, and statics outlive a scene, so
		// Naration gets whatever Naration0 held from earlier.
		Naration = Naration0;
		
		if(Application.loadedLevel == 83)
		{
		Naration0 = string.Empty;
		Naration1 = "It was not always as you see. Once we roamed as free as the molten rock…";
		Naration2 = "But one fell day, a chill wind swept over our lands…";
		Naration3 = "Those who dwelled on the planes were caught in its grip, and imprisoned with shackles of stone…";
		Naration4 = "And now the valley belongs to the frost and the snow…";
		Naration5 = "But no longer!...";
		}
		if(Application.loadedLevel == 81)
		{
		Naration0 = string.Empty;
		Naration1 = "Alex Rowan : Digital artist, developer, designer";
		Naration2 = "Sam Ellery : Voice actor";
		Naration3 = "Chris Dunmore : Music";
		Naration4 = "Thankyou for playing...";
		Naration5 = string.Empty;
		}
	}

	public virtual void OnGUI()
	{
	// OnGUI can run more than once per frame, and each call adds a step.
	alpha += fadeDir * fadeSpeed * Time.deltaTime;	
	alpha = Mathf.Clamp01(alpha);
	
	GUI.color = new Color (GUI.color.r, GUI.color.g, GUI.color.b, alpha);
	GUI.depth = drawDepth;
	GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), fadeOutTexture);


	// Concatenating with string.Empty turns a null Naration into an empty label; at 1920×1080 the
	// box starts at 120, 360 and is about 1745 wide and 360 high.
	GUI.Label(new Rect((Screen.width / 16f), Screen.height /3f, Screen.width / 1.1f, Screen.height / 3f), string.Empty + Naration, customGUI);

	}
	
	public virtual void fadeIn()
	{
		fadeDir = -1;
	}
	
	public virtual void fadeOut()
	{
		fadeDir = 1;
	}

}
