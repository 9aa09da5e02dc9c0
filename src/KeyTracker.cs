/*
 * Records which of up to 80 levels have had their key picked up, and exposes that record as 80
 * static integers. Each frame, Update reads the build index of the loaded level. When the static
 * KeyScript.KeyCollected flag is raised in a level numbered 1 to 80, Update clears the flag and
 * writes 1 to the PlayerPrefs entry whose number matches the level. Start runs Main, which copies
 * all 80 PlayerPrefs entries into Key1 through Key80, so those fields show the saved state as of
 * the last Start or Main call. KeyScript raises the flag, this class consumes it, and PlayerPrefs
 * is the store between Update's writes and Main's reads.
 */
using UnityEngine;

/// <summary>
/// The attribute marks the class for serialization, but Unity never serializes static fields. Key
/// and Key1 through Key80 therefore do not appear in the Inspector or in scene data; only the
/// public instance field Whipe is serialized.
/// </summary>
[System.Serializable]
public class KeyTracker : MonoBehaviour {

	/// <summary>
	/// Static, so one value is shared by every KeyTracker instance; new bool() is false, and
	/// nothing in this class changes it.
	/// </summary>
	static public bool Key = new bool();
	/// <summary>
	/// Key1 through Key80 each mirror the PlayerPrefs entry with the same number, such as Key1 and
	/// "Key1Save". new int() is 0, which is also what Main stores when an entry has never been
	/// written. Because they are static, they keep their values across scene loads within one run
	/// and are shared by all KeyTracker instances, so the most recent Start or Main call decides
	/// their contents.
	/// </summary>
	static public int Key1 = new int();
	static public int Key2 = new int();
	static public int Key3 = new int();
	static public int Key4 = new int();
	static public int Key5 = new int();
	static public int Key6 = new int();
	static public int Key7 = new int();
	static public int Key8 = new int();
	static public int Key9 = new int();
	static public int Key10 = new int();
	static public int Key11 = new int();
	static public int Key12 = new int();
	static public int Key13 = new int();
	static public int Key14 = new int();
	static public int Key15 = new int();
	static public int Key16 = new int();
	static public int Key17 = new int();
	static public int Key18 = new int();
	static public int Key19 = new int();
	static public int Key20 = new int();
	static public int Key21 = new int();
	static public int Key22 = new int();
	static public int Key23 = new int();
	static public int Key24 = new int();
	static public int Key25 = new int();
	static public int Key26 = new int();
	static public int Key27 = new int();
	static public int Key28 = new int();
	static public int Key29 = new int();
	static public int Key30 = new int();
	static public int Key31 = new int();
	static public int Key32 = new int();
	static public int Key33 = new int();
	static public int Key34 = new int();
	static public int Key35 = new int();
	static public int Key36 = new int();
	static public int Key37 = new int();
	static public int Key38 = new int();
	static public int Key39 = new int();
	static public int Key40 = new int();
	static public int Key41 = new int();
	
	/// <summary>
	/// The same pattern continues up to Key80. After Main runs, a field holds 1 if Update wrote 1
	/// for its level before that call, and 0 otherwise, since this class writes no value other than
	/// 1.
	/// </summary>
	static public int Key42 = new int();
	static public int Key43 = new int();
	static public int Key44 = new int();
	static public int Key45 = new int();
	static public int Key46 = new int();
	static public int Key47 = new int();
	static public int Key48 = new int();
	static public int Key49 = new int();
	static public int Key50 = new int();
	static public int Key51 = new int();
	static public int Key52 = new int();
	static public int Key53 = new int();
	static public int Key54 = new int();
	static public int Key55 = new int();
	static public int Key56 = new int();
	static public int Key57 = new int();
	static public int Key58 = new int();
	static public int Key59 = new int();
	static public int Key60 = new int();
	static public int Key61 = new int();
	static public int Key62 = new int();
	static public int Key63 = new int();
	static public int Key64 = new int();
	static public int Key65 = new int();
	static public int Key66 = new int();
	static public int Key67 = new int();
	static public int Key68 = new int();
	static public int Key69 = new int();
	static public int Key70 = new int();
	static public int Key71 = new int();
	static public int Key72 = new int();
	static public int Key73 = new int();
	static public int Key74 = new int();
	static public int Key75 = new int();
	static public int Key76 = new int();
	static public int Key77 = new int();
	static public int Key78 = new int();
	static public int Key79 = new int();
	/// <summary>
	/// Key80 is the highest number; a level with a build index above 80 has no field, no
	/// PlayerPrefs entry and no branch in Update.
	/// </summary>
	static public int Key80 = new int();
	/// <summary>
	/// Public instance field, so unlike the statics above it is serialized per component and can be
	/// set in the Inspector.
	/// </summary>
	public bool Whipe;

	/// <summary>
	/// Unity calls this once per frame while the component is enabled. It polls rather than
	/// reacting to an event: KeyScript.KeyCollected is a static flag, and the branch for the
	/// current level consumes it on the first frame it is seen true, so each raise of the flag
	/// produces one log line and one PlayerPrefs write. The static KeyN fields are not touched
	/// here, so a key collected in this scene appears in them only after Main runs again, for
	/// example on the next Start.
	/// </summary>
	public virtual void Update () {
		// Application.loadedLevel is the build index of the last loaded level. The 80 checks are
		// separate if statements, not else-if, so all are evaluated every frame, but at most one
		// can match because the index has a single value. Index 0 and any index above 80 match
		// none, so in those levels the flag is left set and nothing is written.
		if (Application.loadedLevel == 1)
		{
			// KeyCollected is static on KeyScript, so it is read without any reference to a
			// KeyScript object; comparing with true is the same as testing the bool directly.
			if(KeyScript.KeyCollected==true)
			{
			// The log text is identical for every level, so the console line alone does not show
			// which level's key was recorded.
			Debug.Log("KeyCollected");
			// Clearing the flag stops this branch from firing again on the next frame; without it,
			// the log line and the write would repeat every frame for as long as the level stays
			// loaded.
			KeyScript.KeyCollected=false; 
			// Writes 1 under "Key1Save", the entry Main reads back into Key1. Later GetInt calls
			// see the value at once, but the static field only picks it up when Main runs.
			PlayerPrefs.SetInt("Key1Save",1);}
		}
		// Each later block repeats the level-1 pattern with the level number in the entry name, so
		// level n writes "Key{n}Save". For example, at build index 2 a raised flag sets "Key2Save"
		// to 1, and Key2 reads 1 after the next Main.
		if (Application.loadedLevel == 2)
		{
			if(KeyScript.KeyCollected==true)
			{
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; 	
			PlayerPrefs.SetInt("Key2Save",1);}
					
		}
		if (Application.loadedLevel == 3)
		{
			if(KeyScript.KeyCollected==true)
			{
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; 
			PlayerPrefs.SetInt("Key3Save",1);}
		}
		if (Application.loadedLevel == 4)
		{
			if(KeyScript.KeyCollected==true)
			{
			// From here the write comes before the log and the clear, unlike the first three
			// levels. All three statements run in the same frame with nothing in between, so the
			// end state is the same in either order.
			PlayerPrefs.SetInt("Key4Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 5)
		{
			if(KeyScript.KeyCollected==true)
			{
			// Setting an entry that already holds 1 just stores 1 again, so collecting a key in a
			// level that was already recorded changes nothing in PlayerPrefs.
			PlayerPrefs.SetInt("Key5Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 6)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key6Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 7)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key7Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 8)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key8Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 9)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key9Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 10)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key10Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 11)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key11Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 12)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key12Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 13)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key13Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 14)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key14Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 15)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key15Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 16)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key16Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 17)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key17Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 18)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key18Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 19)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key19Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 20)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key20Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 21)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key21Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 22)
		{
			if(KeyScript.KeyCollected==true)
			{
			// Levels 22, 23, 42, 43, 62 and 63 go back to the clear-then-write order; the result
			// matches the other blocks.
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; 
			PlayerPrefs.SetInt("Key22Save",1);}
		}
		if (Application.loadedLevel == 23)
		{
			if(KeyScript.KeyCollected==true)
			{
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; 
			PlayerPrefs.SetInt("Key23Save",1);}
		}
		if (Application.loadedLevel == 24)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key24Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 25)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key25Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 26)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key26Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 27)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key27Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 28)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key28Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 29)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key29Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 30)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key30Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 31)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key31Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 32)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key32Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 33)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key33Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 34)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key34Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 35)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key35Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 36)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key36Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 37)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key37Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 38)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key38Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 39)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key39Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 40)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key40Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 41)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key41Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 42)
		{
			if(KeyScript.KeyCollected==true)
			{
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; 
			PlayerPrefs.SetInt("Key42Save",1);}
		}
		if (Application.loadedLevel == 43)
		{
			if(KeyScript.KeyCollected==true)
			{
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; 
			PlayerPrefs.SetInt("Key43Save",1);}
		}
		if (Application.loadedLevel == 44)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key44Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 45)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key45Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 46)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key46Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 47)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key47Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 48)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key48Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 49)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key49Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 50)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key50Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 51)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key51Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 52)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key52Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 53)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key53Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 54)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key54Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 55)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key55Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 56)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key56Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 57)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key57Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 58)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key58Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 59)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key59Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 60)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key60Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 61)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key61Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 62)
		{
			if(KeyScript.KeyCollected==true)
			{
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; 
			PlayerPrefs.SetInt("Key62Save",1);}
		}
		if (Application.loadedLevel == 63)
		{
			if(KeyScript.KeyCollected==true)
			{
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; 
			PlayerPrefs.SetInt("Key63Save",1);}
		}
		if (Application.loadedLevel == 64)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key64Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 65)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key65Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 66)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key66Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 67)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key67Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 68)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key68Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 69)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key69Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 70)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key70Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 71)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key71Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 72)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key72Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 73)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key73Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 74)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key74Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 75)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key75Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 76)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key76Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 77)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key77Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 78)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key78Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		if (Application.loadedLevel == 79)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key79Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
		// Last branch: build index 80 writes "Key80Save", which matches the Key80 field and is the
		// highest number Main reads.
		if (Application.loadedLevel == 80)
		{
			if(KeyScript.KeyCollected==true)
			{
			PlayerPrefs.SetInt("Key80Save",1);
			Debug.Log("KeyCollected");
			KeyScript.KeyCollected=false; }
		}
	}
	/// <summary>
	/// Loads the saved key states when the level starts, so a collected key stays hidden on replay.
	/// </summary>
	public virtual void Start () {
		// Because Main runs from Start, the fields are filled before this component's first
		// Update. Components that read them earlier, such as in their own Awake, still see the
		// values left from earlier in the run, or 0 on the first scene.
		Main();
	}
	/// <summary>
	/// Refreshes all 80 static fields from PlayerPrefs with one GetInt per entry. Since it only
	/// reads, it can be called again at any time; each field ends up as the stored value, or 0 when
	/// the entry has never been set. It overwrites whatever the fields held, so values assigned to
	/// KeyN directly are replaced by the stored ones.
	/// </summary>
	public virtual void Main () {
		// Example: if level 1 raised the flag earlier, "Key1Save" holds 1 and Key1 becomes 1; with
		// no entry stored yet, GetInt returns its default 0 and Key1 becomes 0.
		Key1= PlayerPrefs.GetInt("Key1Save");
		Key2= PlayerPrefs.GetInt("Key2Save");
		Key3= PlayerPrefs.GetInt("Key3Save");
		Key4= PlayerPrefs.GetInt("Key4Save");
		Key5= PlayerPrefs.GetInt("Key5Save");
		Key6= PlayerPrefs.GetInt("Key6Save");
		Key7= PlayerPrefs.GetInt("Key7Save");
		Key8= PlayerPrefs.GetInt("Key8Save");
		Key9= PlayerPrefs.GetInt("Key9Save");
		Key10= PlayerPrefs.GetInt("Key10Save");
		Key11= PlayerPrefs.GetInt("Key11Save");
		Key12= PlayerPrefs.GetInt("Key12Save");
		Key13= PlayerPrefs.GetInt("Key13Save");
		Key14= PlayerPrefs.GetInt("Key14Save");
		Key15= PlayerPrefs.GetInt("Key15Save");
		Key16= PlayerPrefs.GetInt("Key16Save");
		Key17= PlayerPrefs.GetInt("Key17Save");
		Key18= PlayerPrefs.GetInt("Key18Save");
		Key19= PlayerPrefs.GetInt("Key19Save");
		// Each name here must match the string passed to SetInt in Update; a name that differs
		// reads back the default 0 even after the key is collected.
		Key20= PlayerPrefs.GetInt("Key20Save");
		Key21= PlayerPrefs.GetInt("Key21Save");
		Key22= PlayerPrefs.GetInt("Key22Save");
		Key23= PlayerPrefs.GetInt("Key23Save");
		Key24= PlayerPrefs.GetInt("Key24Save");
		Key25= PlayerPrefs.GetInt("Key25Save");
		Key26= PlayerPrefs.GetInt("Key26Save");
		Key27= PlayerPrefs.GetInt("Key27Save");
		Key28= PlayerPrefs.GetInt("Key28Save");
		Key29= PlayerPrefs.GetInt("Key29Save");
		Key30= PlayerPrefs.GetInt("Key30Save");
		Key31= PlayerPrefs.GetInt("Key31Save");
		Key32= PlayerPrefs.GetInt("Key32Save");
		Key33= PlayerPrefs.GetInt("Key33Save");
		Key34= PlayerPrefs.GetInt("Key34Save");
		Key35= PlayerPrefs.GetInt("Key35Save");
		Key36= PlayerPrefs.GetInt("Key36Save");
		Key37= PlayerPrefs.GetInt("Key37Save");
		Key38= PlayerPrefs.GetInt("Key38Save");
		Key39= PlayerPrefs.GetInt("Key39Save");
		Key40= PlayerPrefs.GetInt("Key40Save");
		Key41= PlayerPrefs.GetInt("Key41Save");
		Key42= PlayerPrefs.GetInt("Key42Save");
		Key43= PlayerPrefs.GetInt("Key43Save");
		Key44= PlayerPrefs.GetInt("Key44Save");
		Key45= PlayerPrefs.GetInt("Key45Save");
		Key46= PlayerPrefs.GetInt("Key46Save");
		Key47= PlayerPrefs.GetInt("Key47Save");
		Key48= PlayerPrefs.GetInt("Key48Save");
		Key49= PlayerPrefs.GetInt("Key49Save");
		Key50= PlayerPrefs.GetInt("Key50Save");
		Key51= PlayerPrefs.GetInt("Key51Save");
		Key52= PlayerPrefs.GetInt("Key52Save");
		Key53= PlayerPrefs.GetInt("Key53Save");
		Key54= PlayerPrefs.GetInt("Key54Save");
		Key55= PlayerPrefs.GetInt("Key55Save");
		Key56= PlayerPrefs.GetInt("Key56Save");
		Key57= PlayerPrefs.GetInt("Key57Save");
		Key58= PlayerPrefs.GetInt("Key58Save");
		Key59= PlayerPrefs.GetInt("Key59Save");
		Key60= PlayerPrefs.GetInt("Key60Save");
		Key61= PlayerPrefs.GetInt("Key61Save");
		Key62= PlayerPrefs.GetInt("Key62Save");
		Key63= PlayerPrefs.GetInt("Key63Save");
		Key64= PlayerPrefs.GetInt("Key64Save");
		Key65= PlayerPrefs.GetInt("Key65Save");
		Key66= PlayerPrefs.GetInt("Key66Save");
		Key67= PlayerPrefs.GetInt("Key67Save");
		Key68= PlayerPrefs.GetInt("Key68Save");
		Key69= PlayerPrefs.GetInt("Key69Save");
		Key70= PlayerPrefs.GetInt("Key70Save");
		Key71= PlayerPrefs.GetInt("Key71Save");
		Key72= PlayerPrefs.GetInt("Key72Save");
		Key73= PlayerPrefs.GetInt("Key73Save");
		Key74= PlayerPrefs.GetInt("Key74Save");
		Key75= PlayerPrefs.GetInt("Key75Save");
		Key76= PlayerPrefs.GetInt("Key76Save");
		Key77= PlayerPrefs.GetInt("Key77Save");
		Key78= PlayerPrefs.GetInt("Key78Save");
		Key79= PlayerPrefs.GetInt("Key79Save");
		// Key80 is read last. Because there is no loop or shared table, adding a level means
		// adding a static field, an Update branch and a line here, all with the same number.
		Key80= PlayerPrefs.GetInt("Key80Save");
	}
}
