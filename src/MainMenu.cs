/*
 * Draws a paged level-select and unlock screen with Unity's immediate-mode GUI, and reads and
 * writes progress through PlayerPrefs. Start loads the saved unlock count and resets the page.
 * Update writes the current page back every frame and re-reads the social flag. OnGUI draws the
 * page chosen by MenuNumber: pages 0 to 3 each hold a grid of twenty level buttons gated by
 * LevelLock, and two slots per page are also gated by GameStatus.Keys. Page 4 shows two windows
 * whose callbacks store a skin number under SkinSave. Each button's enabled state is set through
 * the single global GUI.enabled flag just before that button is drawn, so statement order decides
 * which gate applies to which control.
 */
using UnityEngine;

[System.Serializable]
public class MainMenu : MonoBehaviour
{
	/// <summary>
	/// Button styles for the level grids: customGUI on page 0, customGUIS on page 1, customGUIE on
	/// page 2 and customGUIF on page 3. customGUILocks draws the key-count placeholder that
	/// replaces a key-gated level button.
	/// </summary>
	public GUIStyle customGUI;
	public GUIStyle customGUIS;
	public GUIStyle customGUIE;
	public GUIStyle customGUIF;
	public GUIStyle customGUILocks;
	/// <summary>
	/// Used for the page arrows and for every icon and empty-text hit area on page 4 and inside
	/// both windows.
	/// </summary>
	public GUIStyle customGUIArrows;
	public GUIStyle customGUIFacebook;
	public GUIStyle customGUITwitter;	
	
	public bool GUISet1;
	public bool Whipe;
	
	static public bool Skip;
	
	/// <summary>
	/// Current page, kept in 0 to 4 by the slider and the wrapping arrows. It is static, so other
	/// scripts and later scene loads in the same run see the same value. Start resets it to 0, and
	/// Update mirrors it into MenuNumberSave every frame.
	/// </summary>
	static public int MenuNumber;
	
	/// <summary>
	/// Textures for the right and left page arrows, drawn when the arrow buttons are not covered by
	/// the Demo lock arrows.
	/// </summary>
	public Texture RightArrow;
	public Texture LeftArrow;
	
	/// <summary>
	/// When set, Update overwrites LevelLock with 100 every frame. That passes every LevelLock test
	/// in this class, where the highest is &gt; 79, but the GameStatus.Keys gates still apply.
	/// Nothing here writes the value to LevelLockSave.
	/// </summary>
	public bool CheatLevels;
	
	/// <summary>
	/// Skin icons for page 4. The number each one stores under SkinSave is set by the button code
	/// in DoMyWindow and DoMyWindow1.
	/// </summary>
	public Texture MagmaBlock;
	public Texture BlobbyBlock;
	public Texture ArmyBlock;
	public Texture AlienBlock;
	public Texture GoldBlock;
	public Texture PirateBlock;
	public Texture RobotBlock;
	public Texture MummieBlock;
	public Texture FireBlock;
	/// <summary>
	/// Shown on the window 0 buttons that have no click action.
	/// </summary>
	public Texture KeyIcon;
	public Texture TwitterIcon;
	public Texture FacebookIcon;
	
	public bool ScocialReady;	
	public GUISkin prettify;	
	
	/// <summary>
	/// Progress counter. The button for level n is enabled when LevelLock &gt; n − 1, so a value of
	/// 7 enables levels 1 to 7. Start replaces the initializer with the saved value.
	/// </summary>
	static public int LevelLock = 1;
	
	/// <summary>
	/// Set to 1 by the upper hit area on page 4 or by the icon in window 0, and it gates the first
	/// group of skins in window 0. Update reloads it from FacebookSave every frame, so it tracks
	/// the saved flag.
	/// </summary>
	static public int FacebookOn;
	/// <summary>
	/// Loaded once in Start, and set and saved by the lower hit area on page 4.
	/// </summary>
	static public int TwitterOn;
	
	/// <summary>
	/// When true, the page slider is not drawn and the prettify skin is not applied in OnGUI.
	/// Lock-arrow buttons with no action are also drawn at the arrow positions on pages 0 and 4.
	/// </summary>
	public bool Demo;
	/// <summary>
	/// Texture for the Demo-mode placeholder drawn at the right arrow's position on page 0.
	/// </summary>
	public Texture LockArrow;
	
	public Texture OpenArrow;
	public Texture LockArrowLeft;
	public Texture OpenArrowLeft;	
	
	/// <summary>
	/// Upper bound checked by the right arrow. MenuNumber stays within 0 to 4, which is below 5, so
	/// the wrap to page 0 comes from the MenuNumber == 4 test.
	/// </summary>
	static public int MaxMenus = 5;
	
	/// <summary>
	/// Loads saved progress before the first OnGUI call. MenuNumberSave is written by Update but
	/// never read here, so the menu opens on page 0 every time the scene starts.
	/// </summary>
	public virtual void  Start ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts at LevelLock 0,
		// not the initializer's 1. Every LevelLock-gated button from level 2 up is then disabled.
		LevelLock = PlayerPrefs.GetInt ("LevelLockSave");
		
		MenuNumber =  0;
		
		TwitterOn = PlayerPrefs.GetInt ("TwitterSave");
	}
	
	/// <summary>
	/// Runs once per frame, before that frame's OnGUI calls, so the values set here are in place
	/// when the buttons are evaluated.
	/// </summary>
	public virtual void  Update ()
	{
		// Writes the page on every frame, even when it has not changed.
		PlayerPrefs.SetInt ("MenuNumberSave", MenuNumber);
		
		
		// Re-reading keeps FacebookOn equal to the saved flag. This class only ever saves 1 to
		// that key, so once it is set it stays on.
		FacebookOn = PlayerPrefs.GetInt ("FacebookSave");
		// Raises LevelLock only in memory. After CheatLevels is cleared, the old value comes back
		// only when Start reloads it from PlayerPrefs.
		if (CheatLevels)
			LevelLock = 100;
	}
	
	/// <summary>
	/// Unity can call this several times per frame, once per GUI event such as layout, repaint and
	/// input. Every control is rebuilt on each call, and a button returns true only on the call
	/// that carries its click. Drawing order is also the order in which GUI.enabled is read, so
	/// moving a button moves it to a different gate.
	/// </summary>
	public virtual void  OnGUI ()
	{
		if (!Demo)
		{
			// Applies the skin before the slider, so the slider and every later control in this
			// call use it.
			GUI.skin =  prettify;
			// The slider returns a float from 0 to 4 and the cast truncates it, so dragging to 3.7
			// selects page 3 and only the far right end gives page 4. Passing MenuNumber in as the
			// current value lets arrow clicks from the previous call show up on the slider.
			MenuNumber = (int) GUI.HorizontalSlider (new Rect((Screen.width / 3f), (Screen.height / 1.15f), 200, 50), MenuNumber, 0, 4);//menunumber
		}
		
		// In Demo mode on page 0, a locked arrow with no action is drawn in the same rectangle as
		// the right arrow below.
		if (Demo && (MenuNumber == 0))
			
			
			if (GUI.Button (new Rect((Screen.width / 1.25f), (Screen.height / 4.4f), (Screen.width / 5f), (Screen.height / 5f)), LockArrow, customGUIArrows))
		{
		}
		
		
		// Right arrow, placed at 80% of the screen width and a fifth of the screen in size. It
		// steps forward one page and wraps, so 2 becomes 3 and 4 becomes 0.
		if (GUI.Button(new Rect((Screen.width / 1.25f), (Screen.height / 4.4f), (Screen.width / 5f), (Screen.height / 5f)), RightArrow, customGUIArrows))
			if (MenuNumber < MaxMenus)
		{
			if (MenuNumber == 4)
				MenuNumber = 0;
			else
				MenuNumber++;
		}
		
		
		// Demo counterpart on page 4, drawn in the left arrow's rectangle and also with no action.
		if (Demo && (MenuNumber == 4))
			if (GUI.Button (new Rect((Screen.width / 32.2f), (Screen.height / 4.4f), (Screen.width / 5f), (Screen.height / 5f)), LockArrowLeft, customGUIArrows))
		{
		}
		
		
		// Left arrow, which steps back and wraps from 0 to 4, so page 0 leads straight to the
		// unlock page.
		if (GUI.Button (new Rect((Screen.width / 32.2f), (Screen.height / 4.4f), (Screen.width / 5f), (Screen.height / 5f)), LeftArrow, customGUIArrows))		
			if (MenuNumber == 0)
				MenuNumber = 4;
			else
				MenuNumber--;
		
		// Page 0, levels 1 to 20, filled top to bottom and then left to right. The columns sit at
		// x = w/4.265, w/2.8, w/2.1 and w/1.68, and the rows at y = h/5.4, h/3.26, h/2.35, h/1.85
		// and h/1.53. At 1920×1080 the columns are at about 450, 686, 914 and 1143, the rows at
		// about 200, 331, 460, 584 and 706, and each button is 120×108. Pages 1 to 3 reuse this
		// grid.
		if (MenuNumber == 0)						
		{
			// Level 1 has no gate of its own, so it draws with whatever GUI.enabled state is
			// current when OnGUI reaches it.
			if (GUI.Button(new Rect((Screen.width / 4.265f), (Screen.height / 5.4f), (Screen.width / 16f), (Screen.height / 10f)), " 01 " , customGUI))
			{
				
				// Scene names are the level number as text, and every grid button below follows
				// the same pattern.
				Application.LoadLevel("1");
				// Ensures the saved LevelLock is at least 1 once level 1 is chosen, and leaves a
				// higher value untouched. A value of 1 alone does not enable level 2, which needs
				// LevelLock > 1.
				if (LevelLock < 1)
				{
					LevelLock = 1;
					PlayerPrefs.SetInt ("LevelLockSave", 1);
					
				}
				
			}
			// Every later level button is preceded by this disable-then-maybe-enable pair. Each
			// pair controls only the next button, because the following pair overwrites the flag.
			GUI.enabled = false;
			
			// Level 2 is enabled for a LevelLock of 2 or more, matching the general rule LevelLock
			// > n − 1.
			if (LevelLock > 1)
				GUI.enabled = true;
			
			if (GUI.Button(new Rect((Screen.width / 4.265f), (Screen.height / 3.26f), (Screen.width / 16f), (Screen.height / 10f)), " 02 " , customGUI))
				Application.LoadLevel("2");
			
			GUI.enabled = false;
			
			if (LevelLock > 2)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 4.265f), (Screen.height / 2.35f), (Screen.width / 16f), (Screen.height / 10f)), " 03 " , customGUI))
				Application.LoadLevel("3");
			
			GUI.enabled = false;
			
			if (LevelLock > 3)
				GUI.enabled = true;
			
			if (GUI.Button(new Rect((Screen.width / 4.265f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 04 " , customGUI))
				Application.LoadLevel("4");
			
			GUI.enabled = false;
			
			if (LevelLock > 4)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 4.265f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 05 " , customGUI))
				Application.LoadLevel("5");
			
			GUI.enabled = false;
			
			if (LevelLock > 5)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 5.4f), (Screen.width / 16f), (Screen.height / 10f)), " 06 " , customGUI))
				Application.LoadLevel("6");
			
			GUI.enabled = false;
			
			if (LevelLock > 6)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 2.8f), (Screen.height / 3.26f), (Screen.width / 16f), (Screen.height / 10f)), " 07 " , customGUI))
				Application.LoadLevel("7");
			
			
			GUI.enabled = false;
			
			if (LevelLock > 7)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 2.35f), (Screen.width / 16f), (Screen.height / 10f)), " 08 " , customGUI))
				Application.LoadLevel("8");
			
			GUI.enabled = false;
			
			if (LevelLock > 8)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 09 " , customGUI))
				Application.LoadLevel("9");
			
			GUI.enabled = false;
			
			if (LevelLock > 9)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 10 " , customGUI))
				Application.LoadLevel("10");
			
			GUI.enabled = false;
			
			if (LevelLock > 10)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.1f), (Screen.height / 5.4f), (Screen.width / 16f), (Screen.height / 10f)), " 11 " , customGUI))
				Application.LoadLevel("11");
			
			GUI.enabled = false;
			
			if (LevelLock > 11)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.1f), (Screen.height / 3.26f), (Screen.width / 16f), (Screen.height / 10f)), " 12 " , customGUI))	
				Application.LoadLevel("12");
			GUI.enabled = false;
			
			if (LevelLock > 12)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.1f), (Screen.height / 2.35f), (Screen.width / 16f), (Screen.height / 10f)), " 13 " , customGUI))
				Application.LoadLevel("13");
			
			GUI.enabled = false;
			
			if (LevelLock > 13)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.1f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 14 " , customGUI))
				Application.LoadLevel("14");
			
			GUI.enabled = false;
			
			if (LevelLock > 14)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 2.1f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 15 " , customGUI))
				Application.LoadLevel("15");
			
			GUI.enabled = false;
			
			if (LevelLock > 15)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 1.68f), (Screen.height / 5.4f), (Screen.width / 16f), (Screen.height / 10f)), " 16 " , customGUI))	
				Application.LoadLevel("16");
			
			GUI.enabled = false;
			
			if (LevelLock > 16)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 1.68f), (Screen.height / 3.26f), (Screen.width / 16f), (Screen.height / 10f)), " 17 " , customGUI))
				Application.LoadLevel("17");
			
			GUI.enabled = false;
			
			if (LevelLock > 17)
				GUI.enabled = true;
			
			if (GUI.Button(new Rect((Screen.width / 1.68f), (Screen.height / 2.35f), (Screen.width / 16f), (Screen.height / 10f)), " 18 " , customGUI))	
				Application.LoadLevel("18");
			
			GUI.enabled = false;
			
			if (LevelLock > 18)
				GUI.enabled = true;
			
			
			// Level 19 has two gates. GUI.enabled still holds the LevelLock > 18 result from
			// above, and the button is drawn at all only when GameStatus.Keys is 10 or more. With
			// LevelLock 25 and 8 keys, this button is skipped and the placeholder below takes its
			// slot.
			if (GameStatus.Keys > 9)
				if (GUI.Button(new Rect((Screen.width / 1.68f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 19 " , customGUI))
				
				Application.LoadLevel("19");
			
			// Placeholder for the same slot when keys are short. Its label is the key count
			// needed, 10, which matches Keys > 9. It is drawn enabled regardless of LevelLock, and
			// clicking it does nothing.
			if (GameStatus.Keys < 10)
			{
				GUI.enabled = true;
				if (GUI.Button (new Rect((Screen.width / 1.68f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 10 " , customGUILocks))
				{}
			}
			
			
			// Resets the flag after the placeholder may have set it to true, so the gate for level
			// 20 starts from disabled.
			GUI.enabled = false;
			
			if (LevelLock > 19)
				GUI.enabled = true;
			
			// Level 20 needs more than 14 keys, and level 19 done.
			if (GameStatus.Keys > 14)
				if (GUI.Button (new Rect((Screen.width / 1.68f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 20 " , customGUI))
				
				Application.LoadLevel("20");
			
			// Placeholder for level 20, labelled with the 15 keys that Keys > 14 requires.
			if (GameStatus.Keys < 15)
			{
				GUI.enabled = true;
				
				if (GUI.Button (new Rect((Screen.width / 1.68f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 15 " , customGUILocks))
				{}
			}
			
		}
		
		// Page 1, levels 21 to 40, drawn with customGUIS. Here the key gates sit on levels 30 and
		// 40.
		if (MenuNumber == 1)
		{
			
			// Starting disabled makes level 21 depend only on LevelLock > 20.
			GUI.enabled = false;
			
			if (LevelLock > 20)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 4.265f), (Screen.height / 5.4f), (Screen.width / 16f), (Screen.height / 10f)), " 21 " , customGUIS))
				Application.LoadLevel("21");
			
			GUI.enabled = false;
			
			if (LevelLock > 21)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 4.265f), (Screen.height / 3.26f), (Screen.width / 16f), (Screen.height / 10f)), " 22 " , customGUIS))
				Application.LoadLevel("22");
			
			GUI.enabled = false;
			
			if (LevelLock > 22)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 4.265f), (Screen.height / 2.35f), (Screen.width / 16f), (Screen.height / 10f)), " 23 " , customGUIS))
				Application.LoadLevel("23");
			
			GUI.enabled = false;
			
			if (LevelLock > 23)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 4.265f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 24 " , customGUIS))
				Application.LoadLevel("24");
			
			GUI.enabled = false;
			
			if (LevelLock > 24)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 4.265f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 25 " , customGUIS))
				Application.LoadLevel("25");
			
			GUI.enabled = false;
			
			if (LevelLock > 25)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 5.4f), (Screen.width / 16f), (Screen.height / 10f)), " 26 " , customGUIS))
				Application.LoadLevel("26");
			
			GUI.enabled = false;
			
			if (LevelLock > 26)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 3.26f), (Screen.width / 16f), (Screen.height / 10f)), " 27 " , customGUIS))
				Application.LoadLevel("27");
			
			GUI.enabled = false;
			
			if (LevelLock > 27)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 2.8f), (Screen.height / 2.35f), (Screen.width / 16f), (Screen.height / 10f)), " 28 " , customGUIS))
				Application.LoadLevel("28");
			
			GUI.enabled = false;
			
			if (LevelLock > 28)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 2.8f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 29 " , customGUIS))
				Application.LoadLevel("29");
			
			GUI.enabled = false;
			
			if (LevelLock > 29)
				GUI.enabled = true;
			
			
			// Level 30 needs LevelLock > 29, still held in GUI.enabled, and at least 25 keys. From
			// level 20 onward, a key-gated level L needs L − 5 keys, so level 40 needs 35 and
			// level 80 needs 75.
			if (GameStatus.Keys > 24)
				if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 30 " , customGUIS))
				Application.LoadLevel("30");
			
			// Placeholder labelled 25, the key count level 30 needs.
			if (GameStatus.Keys < 25)
			{
				GUI.enabled = true;
				
				
				if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 25 " , customGUILocks))
				{}
			}
			
			
			// Reset after the placeholder, so level 31 is gated by LevelLock alone.
			GUI.enabled = false;
			
			if (LevelLock > 30)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.1f), (Screen.height / 5.4f), (Screen.width / 16f), (Screen.height / 10f)), " 31 " , customGUIS))
				Application.LoadLevel("31");
			
			GUI.enabled = false;
			
			if (LevelLock > 31)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 2.1f), (Screen.height / 3.26f), (Screen.width / 16f), (Screen.height / 10f)), " 32 " , customGUIS))
				Application.LoadLevel("32");
			
			GUI.enabled = false;
			
			if (LevelLock > 32)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 2.1f), (Screen.height / 2.35f), (Screen.width / 16f), (Screen.height / 10f)), " 33 " , customGUIS))
				Application.LoadLevel("33");
			
			GUI.enabled = false;
			
			if (LevelLock > 33)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.1f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 34 " , customGUIS))
				Application.LoadLevel("34");
			
			GUI.enabled = false;
			
			if (LevelLock > 34)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.1f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 35 " , customGUIS))
				Application.LoadLevel("35");
			
			GUI.enabled = false;
			
			if (LevelLock > 35)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 1.68f), (Screen.height / 5.4f), (Screen.width / 16f), (Screen.height / 10f)), " 36 " , customGUIS))		
				Application.LoadLevel("36");
			
			GUI.enabled = false;
			
			if (LevelLock > 36)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 1.68f), (Screen.height / 3.26f), (Screen.width / 16f), (Screen.height / 10f)), " 37 " , customGUIS))
				Application.LoadLevel("37");
			
			GUI.enabled = false;
			
			if (LevelLock > 37)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 1.68f), (Screen.height / 2.35f), (Screen.width / 16f), (Screen.height / 10f)), " 38 " , customGUIS))
				Application.LoadLevel("38");
			
			GUI.enabled = false;
			
			if (LevelLock > 38)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 1.68f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 39 " , customGUIS))
				Application.LoadLevel("39");
			
			GUI.enabled = false;
			
			if (LevelLock > 39)
				GUI.enabled = true;
			
			
			// Level 40 needs LevelLock > 39 and at least 35 keys.
			if (GameStatus.Keys > 34)
				if (GUI.Button (new Rect((Screen.width / 1.68f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 40 " , customGUIS))
				
				Application.LoadLevel("40");

			
			// Placeholder labelled 35 for level 40.
			if (GameStatus.Keys < 35)
			{
				GUI.enabled = true;
				
				if (GUI.Button(new Rect((Screen.width / 1.68f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 35 " , customGUILocks))
				{}
			}
			
		}
		
		// Page 2, levels 41 to 60, drawn with customGUIE. The key gates are on level 50, which
		// needs 45 keys, and level 60, which needs 55.
		if (MenuNumber == 2)
		{
			GUI.enabled = false;
			
			if (LevelLock > 40)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 4.265f), (Screen.height / 5.4f), (Screen.width / 16f), (Screen.height / 10f)), " 41 " , customGUIE))
				Application.LoadLevel("41");
			
			GUI.enabled = false;
			
			if (LevelLock > 41)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 4.265f), (Screen.height / 3.26f), (Screen.width / 16f), (Screen.height / 10f)), " 42 " , customGUIE))
				Application.LoadLevel("42");
			
			GUI.enabled = false;
			
			if (LevelLock > 42)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 4.265f), (Screen.height / 2.35f), (Screen.width / 16f), (Screen.height / 10f)), " 43 " , customGUIE))
				Application.LoadLevel("43");
			
			GUI.enabled = false;
			
			if (LevelLock > 43)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 4.265f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 44 " , customGUIE))
				Application.LoadLevel("44");
			
			GUI.enabled = false;
			if (LevelLock > 44)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 4.265f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 45 " , customGUIE))
				Application.LoadLevel("45");
			
			GUI.enabled = false;
			
			if (LevelLock > 45)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 5.4f), (Screen.width / 16f), (Screen.height / 10f)), " 46 " , customGUIE))
				Application.LoadLevel("46");
			
			GUI.enabled = false;
			
			if (LevelLock > 46)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 3.26f), (Screen.width / 16f), (Screen.height / 10f)), " 47 " , customGUIE))
				Application.LoadLevel("47");
			
			GUI.enabled = false;
			
			if (LevelLock > 47)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 2.8f), (Screen.height / 2.35f), (Screen.width / 16f), (Screen.height / 10f)), " 48 " , customGUIE))
				Application.LoadLevel("48");
			
			GUI.enabled = false;
			
			if (LevelLock > 48)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 2.8f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 49 " , customGUIE))
				Application.LoadLevel("49");
			
			GUI.enabled = false;
			
			if (LevelLock > 49)
				GUI.enabled = true;
			
			
			// Level 50 keeps the LevelLock > 49 state and also needs at least 45 keys.
			if (GameStatus.Keys > 44)
				if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 50 " , customGUIE))
				Application.LoadLevel("50");
			
			if (GameStatus.Keys < 45)
			{
				GUI.enabled = true;
				
				if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 45 " , customGUILocks))
				{}
			}
			
			// Needed because the placeholder branch may have left GUI.enabled true, which would
			// enable level 51 without checking LevelLock.
			GUI.enabled = false;
			
			if (LevelLock > 50)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 2.1f), (Screen.height / 5.4f), (Screen.width / 16f), (Screen.height / 10f)), " 51 " , customGUIE))
				Application.LoadLevel("51");
			
			GUI.enabled = false;
			
			if (LevelLock > 51)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 2.1f), (Screen.height / 3.26f), (Screen.width / 16f), (Screen.height / 10f)), " 52 " , customGUIE))
				Application.LoadLevel("52");
			
			GUI.enabled = false;
			
			if (LevelLock > 52)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 2.1f), (Screen.height / 2.35f), (Screen.width / 16f), (Screen.height / 10f)), " 53 " , customGUIE))	
				Application.LoadLevel("53");
			
			GUI.enabled = false;
			
			if (LevelLock > 53)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 2.1f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 54 " , customGUIE))
				Application.LoadLevel("54");
			
			GUI.enabled = false;
			
			if (LevelLock > 54)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.1f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 55 " , customGUIE))
				Application.LoadLevel("55");
			
			GUI.enabled = false;
			
			if (LevelLock > 55)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 1.68f), (Screen.height / 5.4f), (Screen.width / 16f), (Screen.height / 10f)), " 56 " , customGUIE))
				Application.LoadLevel("56");
			
			GUI.enabled = false;
			
			if (LevelLock > 56)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 1.68f), (Screen.height / 3.26f), (Screen.width / 16f), (Screen.height / 10f)), " 57 " , customGUIE))
				Application.LoadLevel("57");
			
			GUI.enabled = false;
			
			if (LevelLock > 57)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 1.68f), (Screen.height / 2.35f), (Screen.width / 16f), (Screen.height / 10f)), " 58 " , customGUIE))
				Application.LoadLevel("58");
			
			GUI.enabled = false;
			
			if (LevelLock > 58)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 1.68f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 59 " , customGUIE))
				Application.LoadLevel("59");
			
			GUI.enabled = false;
			
			if (LevelLock > 59)
				GUI.enabled = true;
			
			
			// Level 60 needs LevelLock > 59 and at least 55 keys.
			if (GameStatus.Keys > 54)
				if (GUI.Button(new Rect((Screen.width / 1.68f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 60 " , customGUIE))
				
				Application.LoadLevel("60");
			
			if (GameStatus.Keys < 55)
			{
				GUI.enabled = true;
				
				if (GUI.Button (new Rect((Screen.width / 1.68f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 55 " , customGUILocks))
				{}
			}
		}
		// Page 3, levels 61 to 80, drawn with customGUIF. The key gates are on level 70, which
		// needs 65 keys, and level 80, which needs 75.
		if (MenuNumber == 3)
		{
			
			GUI.enabled = false;
			
			if (LevelLock > 60)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 4.265f), (Screen.height / 5.4f), (Screen.width / 16f), (Screen.height / 10f)), " 61 " , customGUIF))
				Application.LoadLevel("61");
			
			GUI.enabled = false;
			
			if (LevelLock > 61)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 4.265f), (Screen.height / 3.26f), (Screen.width / 16f), (Screen.height / 10f)), " 62 " , customGUIF))
				Application.LoadLevel("62");
			
			GUI.enabled = false;
			
			if (LevelLock > 62)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 4.265f), (Screen.height / 2.35f), (Screen.width / 16f), (Screen.height / 10f)), " 63 " , customGUIF))
				Application.LoadLevel("63");
			
			GUI.enabled = false;
			
			if (LevelLock > 63)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 4.265f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 64 " , customGUIF))
				Application.LoadLevel("64");
			
			GUI.enabled = false;
			
			if (LevelLock > 64)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 4.265f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 65 " , customGUIF))
				Application.LoadLevel("65");
			
			GUI.enabled = false;
			
			if (LevelLock > 65)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 5.4f), (Screen.width / 16f), (Screen.height / 10f)), " 66 " , customGUIF))
				Application.LoadLevel("66");
			
			GUI.enabled = false;
			
			if (LevelLock > 66)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 3.26f), (Screen.width / 16f), (Screen.height / 10f)), " 67 " , customGUIF))
				Application.LoadLevel("67");
			
			GUI.enabled = false;
			
			if (LevelLock > 67)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 2.35f), (Screen.width / 16f), (Screen.height / 10f)), " 68 " , customGUIF))
				Application.LoadLevel("68");
			
			GUI.enabled = false;
			
			if (LevelLock > 68)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 69 " , customGUIF))
				Application.LoadLevel("69");
			
			GUI.enabled = false;
			
			if (LevelLock > 69)
				GUI.enabled = true;
			
			
			// Level 70 needs LevelLock > 69 and at least 65 keys.
			if (GameStatus.Keys > 64)
				if (GUI.Button (new Rect((Screen.width / 2.8f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 70 " , customGUIF))
				Application.LoadLevel("70");
			
			if (GameStatus.Keys < 65)
			{
				GUI.enabled = true;
				
				if (GUI.Button(new Rect((Screen.width / 2.8f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 65 " , customGUILocks))
				{}
			}
			
			GUI.enabled = false;
			
			if (LevelLock > 70)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.1f), (Screen.height / 5.4f), (Screen.width / 16f), (Screen.height / 10f)), " 71 " , customGUIF))
				Application.LoadLevel("71");
			
			GUI.enabled = false;
			
			if (LevelLock > 71)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.1f), (Screen.height / 3.26f), (Screen.width / 16f), (Screen.height / 10f)), " 72 " , customGUIF))
				Application.LoadLevel("72");
			
			GUI.enabled = false;
			
			if (LevelLock > 72)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 2.1f), (Screen.height / 2.35f), (Screen.width / 16f), (Screen.height / 10f)), " 73 " , customGUIF))
				Application.LoadLevel("73");
			
			GUI.enabled = false;
			
			if (LevelLock > 73)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 2.1f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 74 " , customGUIF))
				Application.LoadLevel("74");
			
			GUI.enabled = false;
			
			if (LevelLock > 74)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 2.1f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 75 " , customGUIF))
				Application.LoadLevel("75");
			
			GUI.enabled = false;
			
			if (LevelLock > 75)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 1.68f), (Screen.height / 5.4f), (Screen.width / 16f), (Screen.height / 10f)), " 76 " , customGUIF))
				Application.LoadLevel("76");
			
			GUI.enabled = false;
			
			if (LevelLock > 76)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 1.68f), (Screen.height / 3.26f), (Screen.width / 16f), (Screen.height / 10f)), " 77 " , customGUIF))
				Application.LoadLevel("77");
			
			GUI.enabled = false;
			
			if (LevelLock > 77)
				GUI.enabled = true;
			
			
			if (GUI.Button (new Rect((Screen.width / 1.68f), (Screen.height / 2.35f), (Screen.width / 16f), (Screen.height / 10f)), " 78 " , customGUIF))
				Application.LoadLevel("78");
			
			GUI.enabled = false;
			
			if (LevelLock > 78)
				GUI.enabled = true;
			
			
			if (GUI.Button(new Rect((Screen.width / 1.68f), (Screen.height / 1.85f), (Screen.width / 16f), (Screen.height / 10f)), " 79 " , customGUIF))
				Application.LoadLevel("79");
			
			GUI.enabled = false;
			
			if (LevelLock > 79)
				GUI.enabled = true;
			
			
			// Level 80 needs LevelLock > 79 and at least 75 keys, the highest key gate on the grid
			// pages.
			if (GameStatus.Keys > 74)
				if (GUI.Button(new Rect((Screen.width / 1.68f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 80 " , customGUIF))
				
				Application.LoadLevel("80");
			
			if (GameStatus.Keys < 75)
			{
				GUI.enabled = true;
				
				if (GUI.Button(new Rect((Screen.width / 1.68f), (Screen.height / 1.53f), (Screen.width / 16f), (Screen.height / 10f)), " 75 " , customGUILocks))
				{}
			}			
		}
		
		// Page 4 stacks two windows at x = w/4.5, each half the screen wide and h/2.8 tall. One
		// starts at h/20 and the other at h/2.4; at 1080 pixels high that is y ≈ 54 and y = 450,
		// each about 386 tall.
		if (MenuNumber == 4)
		{
			// The rectangles are rebuilt from the screen size on every call, so the windows always
			// return to these positions and scale with the screen.
			var windowRect = new Rect (Screen.width / 4.5f, Screen.height / 20f, Screen.width / 2f, Screen.height / 2.8f);
			var windowRect1 = new Rect (Screen.width / 4.5f, Screen.height / 2.4f, Screen.width / 2f, Screen.height / 2.8f);
			
			
			// Replaces the window style of the current skin, which is prettify unless in Demo
			// mode, so both windows below draw with customGUIFacebook.
			GUI.skin.window = customGUIFacebook;
			
			// IDs 0 and 1 must differ so Unity keeps the two windows apart. Each ID is handed back
			// to its callback as windowID.
			windowRect = GUI.Window (0, windowRect, DoMyWindow, "Follow us!");
			
			windowRect1 = GUI.Window (1, windowRect1, DoMyWindow1, "Unlockables");
			
			// Empty-text button over the upper window, with the same x and width and h/3 of its
			// h/2.8 height. Clicking it sets and saves FacebookOn, which enables the first skin
			// group in window 0 from the next call on.
			if (GUI.Button(new Rect(Screen.width / 4.5f, (Screen.height / 20f), (Screen.width / 2f), (Screen.height / 3f)), "" , customGUIArrows))
			{
				FacebookOn = 1;
				PlayerPrefs.SetInt ("FacebookSave", 1);
				
			}
			
			// Matching empty-text button over the lower window, which sets and saves TwitterOn.
			if (GUI.Button (new Rect(Screen.width / 4.5f, (Screen.height / 2.4f), (Screen.width / 2f), (Screen.height / 3f)), "" , customGUIArrows))
			{
				
				TwitterOn = 1;
				PlayerPrefs.SetInt("TwitterSave", 1);
				
			}
			
		}
	}
	
	/// <summary>
	/// Callback for window 0, where rectangles are relative to the window's top-left corner. The
	/// first group of buttons is enabled only while FacebookOn is 1. Magma stores skin 8, Blobby 1,
	/// Army 2 and Robot 5 under SkinSave, and the KeyIcon buttons have no action.
	/// </summary>
	public virtual void  DoMyWindow ( int windowID  )
	{
		GUI.enabled = false;
		
		if (FacebookOn == 1 )
		GUI.enabled = true;
		
		GUI.color = Color.white;
		
		// Unity calls this for window 0, so windowID is 0 and the check passes for that window.
		if (GUI.Button ( new Rect(Screen.width / 36f, (Screen.height / 4.8f), (Screen.width / 12f), (Screen.height / 8f)), MagmaBlock, customGUIArrows))
			if (windowID == 0)
			PlayerPrefs.SetInt ("SkinSave", 8);
		
		if (GUI.Button ( new Rect(Screen.width / 6.8f, (Screen.height / 4.8f), (Screen.width / 12f), (Screen.height / 8f)), BlobbyBlock, customGUIArrows))
			if (windowID == 0)
			PlayerPrefs.SetInt ("SkinSave", 1);
		
		if ( GUI.Button ( new Rect(Screen.width / 36f, (Screen.height / 2f), (Screen.width / 12f), (Screen.height / 8f)), KeyIcon, customGUIArrows))
		{}
		
		if ( GUI.Button ( new Rect(Screen.width / 6.8f, (Screen.height / 2f), (Screen.width / 12f), (Screen.height / 8f)), KeyIcon, customGUIArrows))
		{}
		
		if (GUI.Button ( new Rect(Screen.width / 2.6f, (Screen.height / 4.8f), (Screen.width / 12f), (Screen.height / 8f)), ArmyBlock, customGUIArrows))
			
			PlayerPrefs.SetInt ("SkinSave", 2);
		
		if (GUI.Button ( new Rect(Screen.width / 3.8f, (Screen.height / 4.8f), (Screen.width / 12f), (Screen.height / 8f)), RobotBlock, customGUIArrows))
			
			PlayerPrefs.SetInt ("SkinSave", 5);
		
		if ( GUI.Button ( new Rect(Screen.width / 3.8f, (Screen.height / 2f), (Screen.width / 12f), (Screen.height / 8f)), KeyIcon, customGUIArrows))
		{}
		
		if ( GUI.Button ( new Rect(Screen.width / 2.6f, (Screen.height / 2f), (Screen.width / 12f), (Screen.height / 8f)), KeyIcon, customGUIArrows))
		{	
		}
		
		// Re-enables controls so the icon below can be clicked even while the skins above are
		// disabled.
		GUI.enabled = true;		
		
		// The icon shows only until the flag is set. A click opens the page with the platform's
		// default URL handler and saves FacebookSave. Re-reading it makes FacebookOn 1 at once, so
		// the skins above enable on the next call.
		if (FacebookOn == 0 )	
		if ( GUI.Button ( new Rect(Screen.width / 4.8f, (Screen.height / 6.5f), (Screen.width / 12f), (Screen.height / 8f)), FacebookIcon, customGUIArrows))
		{
			Application.OpenURL("https://www.facebook.com/pages/Example-Game-Page/000000000000000");
			PlayerPrefs.SetInt ("FacebookSave", 1);
			FacebookOn = PlayerPrefs.GetInt ("FacebookSave");
		}

	}
	
	/// <summary>
	/// Callback for window 1, with one skin always offered and four gated ones. Fire stores 0,
	/// Pirate stores 7 once LevelLock &gt; 40, Mummie 6 once LevelLock &gt; 60, Gold 4 at 100 keys
	/// or more, and Alien 3 once LevelLock &gt; 20. Each gate sets GUI.enabled immediately before
	/// its button, so a button moved without its flag lines picks up a different gate.
	/// </summary>
	public virtual void  DoMyWindow1 ( int windowID  )
	{
		// Drawn before any GUI.enabled change in this callback, so it uses the state in effect
		// when the window contents are drawn.
		if (GUI.Button ( new Rect(Screen.width / 25.6f, (Screen.height / 22.8f), (Screen.width / 16f), (Screen.height / 12f)), FireBlock, customGUIArrows))
			
			PlayerPrefs.SetInt ("SkinSave", 0);
		
		GUI.enabled = false;
		
		if (LevelLock > 40)
			GUI.enabled = true;
		
		
		if (GUI.Button ( new Rect(Screen.width / 3.8f, (Screen.height / 5.8f), (Screen.width / 12f), (Screen.height / 8f)), PirateBlock, customGUIArrows))
			if (windowID == 1)
			PlayerPrefs.SetInt ("SkinSave", 7);
		
		GUI.enabled = false;
		
		if (LevelLock > 60)
			GUI.enabled = true;
		
		
		if (GUI.Button(new Rect(Screen.width / 2.6f, (Screen.height / 5.8f), (Screen.width / 12f), (Screen.height / 8f)), MummieBlock, customGUIArrows))
			if (windowID == 1)
			PlayerPrefs.SetInt ("SkinSave", 6);
		
		GUI.enabled = false;
		
		// Gold is the only skin here gated on keys. It needs GameStatus.Keys of 100 or more, above
		// the 75 that level 80 requires.
		if (GameStatus.Keys > 99)
			GUI.enabled = true;
		
		
		if (GUI.Button (new Rect(Screen.width / 6.8f, (Screen.height / 5.8f), (Screen.width / 12f), (Screen.height / 8f)), GoldBlock, customGUIArrows))
			if (windowID == 1)
			PlayerPrefs.SetInt ("SkinSave", 4);
		
		GUI.enabled = false;
		
		// Whatever this gate sets is the GUI.enabled state still in effect when the callback
		// returns.
		if (LevelLock > 20)
			GUI.enabled = true;
		
		
		if (GUI.Button( new Rect(Screen.width / 36f, (Screen.height / 5.8f), (Screen.width / 12f), (Screen.height / 8f)), AlienBlock, customGUIArrows))
			if (windowID == 1)
			PlayerPrefs.SetInt ("SkinSave", 3);
		
		
	}
}
