/*
 * Handles a collectible key: when a Fire-tagged collider enters its trigger, it raises the shared
 * GameStatus.Keys count, saves it to PlayerPrefs under "KeySave", sets the collected flags and
 * removes itself. Each frame Update checks the loaded level index. On level 0 with Whipe set, it
 * zeroes and saves the count. On levels 1 to 80, it destroys the key when the matching
 * KeyTracker.KeyN field equals 1. Level indexes above 80 get no check.
 */
using UnityEngine;

[System.Serializable]
public class KeyScript : MonoBehaviour {

	/// <summary>
	/// Static, so one flag is shared by every key in the scene; this class only ever sets it true
	/// and never clears it.
	/// </summary>
	[System.NonSerialized]
	public static bool KeyCollected;
	/// <summary>
	/// When true on an object in level 0, Update zeroes the saved key count every frame.
	/// </summary>
	public bool Whipe;

	/// <summary>
	/// Only colliders tagged Fire count; any other tag is ignored and the key stays in place.
	/// </summary>
	public virtual void OnTriggerEnter (Collider thing) {
		if(thing.gameObject.tag == "Fire")
		{
			// The count is incremented before it is saved, so PlayerPrefs holds the new total; for
			// example, 4 becomes 5 and 5 is written.
			GameStatus.Keys ++;
			PlayerPrefs.SetInt("KeySave",GameStatus.Keys);
			// The static flag here and the GameStatus one are both set, so either can be read to
			// see the pickup.
			KeyCollected = true;
			GameStatus.KeyCollected = true;
			// Removal comes after the save, so the stored count already includes this key.
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Runs every frame, so a key is removed in the first frame its level's KeyTracker value is 1,
	/// and while Whipe holds on level 0 the zero is rewritten to PlayerPrefs each frame.
	/// </summary>
	public virtual void Update () 
	{
		// Only level index 0 with Whipe set clears the count; on any other level Whipe has no
		// effect.
		if(Application.loadedLevel == 0 && Whipe)
		{
			// Zeroing the static count alone would not persist, so the zero is also written under
			// KeySave.
			GameStatus.Keys = 0;
			PlayerPrefs.SetInt("KeySave",GameStatus.Keys);
		}
		// Each line pairs level index N with KeyTracker.KeyN, and only one line can match because
		// the level index is a single number. If that value is exactly 1 the key is removed, e.g.
		// on level 3 with Key3 equal to 1; any other value, such as 0 or 2, leaves it.
		if(Application.loadedLevel == 1 && KeyTracker.Key1 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 2 && KeyTracker.Key2 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 3 && KeyTracker.Key3 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 4 && KeyTracker.Key4 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 5 && KeyTracker.Key5 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 6 && KeyTracker.Key6 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 7 && KeyTracker.Key7 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 8 && KeyTracker.Key8 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 9 && KeyTracker.Key9 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 10 && KeyTracker.Key10 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 11 && KeyTracker.Key11 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 12 && KeyTracker.Key12 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 13 && KeyTracker.Key13 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 14 && KeyTracker.Key14 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 15 && KeyTracker.Key15 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 16 && KeyTracker.Key16 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 17 && KeyTracker.Key17 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 18 && KeyTracker.Key18 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 19 && KeyTracker.Key19 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 20 && KeyTracker.Key20 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 21 && KeyTracker.Key21 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 22 && KeyTracker.Key22 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 23 && KeyTracker.Key23 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 24 && KeyTracker.Key24 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 25 && KeyTracker.Key25 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 26 && KeyTracker.Key26 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 27 && KeyTracker.Key27 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 28 && KeyTracker.Key28 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 29 && KeyTracker.Key29 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 30 && KeyTracker.Key30 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 31 && KeyTracker.Key31 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 32 && KeyTracker.Key32 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 33 && KeyTracker.Key33 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 34 && KeyTracker.Key34 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 35 && KeyTracker.Key35 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 36 && KeyTracker.Key36 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 37 && KeyTracker.Key37 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 38 && KeyTracker.Key38 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 39 && KeyTracker.Key39 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 40 && KeyTracker.Key40 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 41 && KeyTracker.Key41 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 42 && KeyTracker.Key42 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 43 && KeyTracker.Key43 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 44 && KeyTracker.Key44 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 45 && KeyTracker.Key45 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 46 && KeyTracker.Key46 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 47 && KeyTracker.Key47 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 48 && KeyTracker.Key48 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 49 && KeyTracker.Key49 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 50 && KeyTracker.Key50 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 51 && KeyTracker.Key51 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 52 && KeyTracker.Key52 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 53 && KeyTracker.Key53 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 54 && KeyTracker.Key54 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 55 && KeyTracker.Key55 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 56 && KeyTracker.Key56 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 57 && KeyTracker.Key57 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 58 && KeyTracker.Key58 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 59 && KeyTracker.Key59 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 60 && KeyTracker.Key60 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 61 && KeyTracker.Key61 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 62 && KeyTracker.Key62 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 63 && KeyTracker.Key63 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 64 && KeyTracker.Key64 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 65 && KeyTracker.Key65 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 66 && KeyTracker.Key66 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 67 && KeyTracker.Key67 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 68 && KeyTracker.Key68 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 69 && KeyTracker.Key69 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 70 && KeyTracker.Key70 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 71 && KeyTracker.Key71 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 72 && KeyTracker.Key72 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 73 && KeyTracker.Key73 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 74 && KeyTracker.Key74 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 75 && KeyTracker.Key75 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 76 && KeyTracker.Key76 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 77 && KeyTracker.Key77 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 78 && KeyTracker.Key78 == 1)Destroy(gameObject);
		if(Application.loadedLevel == 79 && KeyTracker.Key79 == 1)Destroy(gameObject);
		// The last check is level 80, so keys on higher levels are never removed by this method.
		if(Application.loadedLevel == 80 && KeyTracker.Key80 == 1)Destroy(gameObject);
	}

	public virtual void Main () {}
}
