/*
 * Mission-select screen that reads the chosen mission mode once at start and then draws six
 * mission slots for that mode every GUI pass. Start maps the stored PlayerPrefs value "Next" to at
 * most one of five mode flags. OnGUI scales a 1280x800 layout to the screen and shows the matching
 * statement and buttons, each of which loads a named scene when clicked. Slot 1 is always open;
 * each later slot opens only when the PlayerPrefs flag for the previous mission equals 1. The
 * MainMenu button is drawn in every case.
 */
using UnityEngine;

public class NextLevelScript : MonoBehaviour
{
	public Texture2D BG;
	public Rect BGR;

	public GUIStyle close;
	public Rect closeR;				// close back button
	public GUIStyle eliminateStyle;
	public Rect eliminateR;
	public GUIStyle defendStyle; 
	public Rect defendR;
	public GUIStyle serviveStyle;
	public Rect serviveR;
	public GUIStyle sniperStyle; 
	public Rect sniperR;
	public GUIStyle timeStyle;
	public Rect timeR;

	public GUIStyle missionStyle1;
	public Rect missionR1;
	public GUIStyle missionStyle2;
	public Rect missionR2;
	public GUIStyle missionStyle3;
	public Rect missionR3;
	public GUIStyle missionStyle4;
	public Rect missionR4;
	public GUIStyle missionStyle5;
	public Rect missionR5;
	public GUIStyle missionStyle6;
	public Rect missionR6;

	public Texture2D lockText;
	public Rect missionLockR1;
	public Rect missionLockR2;
	public Rect missionLockR3;
	public Rect missionLockR4;
	public Rect missionLockR5;
	public Rect missionLockR6;


	/// <summary>
	/// Only Start sets these flags, and it never clears them. OnGUI tests them in the order Defend,
	/// Eliminate, Survive, Sniper, Time, so if several were ticked in the Inspector, the first one
	/// in that order is the one shown.
	/// </summary>
	public bool isShowEliminate;
	public bool isShowDefend;
	public bool isShowServive;
	public bool isShowSniper;
	public bool isShowTime;


	public Texture2D belowBG;
	public Rect belowBGR;
	
	public GUIStyle cashStyle;
	public Rect cashR;
	public GUIStyle xpStyle;
	public Rect xpR;

	public GUIStyle missionStatementStyle;
	
	public Rect missionStatementR;						// show mission statement

	/// <summary>
	/// These are the reference resolution that every Rect field is laid out against; OnGUI divides
	/// the real screen size by them to get the scale.
	/// </summary>
	float native_Width = 1280, native_Height = 800;

	/// <summary>
	/// Start maps "Next" as follows: 1 is Eliminate, 2 is Defend, 3 is Survive, 4 is Sniper and 5
	/// is Time. GetInt returns 0 for a missing key, and 0 or any other value sets no flag, so only
	/// the MainMenu button appears.
	/// </summary>
	void Start ()
	{
		if(PlayerPrefs.GetInt("Next") == 1)
		{
			isShowEliminate = true;
		}
		else if(PlayerPrefs.GetInt("Next") == 2)
		{
			isShowDefend = true;
		}
		else if(PlayerPrefs.GetInt("Next") == 3)
		{
			isShowServive = true;
		}
		else if(PlayerPrefs.GetInt("Next") == 4)
		{
			isShowSniper = true;
		}
		else if(PlayerPrefs.GetInt("Next") == 5)
		{
			isShowTime = true;
		}
	}

	void Update ()
	{

	}

	/// <summary>
	/// OnGUI can run more than once per frame, for layout and input events, and GUI.Button returns
	/// true only on the pass that handles the click. PlayerPrefs is re-read on every pass, so an
	/// unlock value written while this screen is open shows up on the next pass.
	/// </summary>
	void OnGUI ()
	{
		// For example, on a 1920x1080 screen rx is 1.5 and ry is 1.35, so a Rect of (100, 50, 200,
		// 80) is drawn at (150, 67.5, 300, 108). Any aspect ratio other than 16:10 stretches the
		// layout unevenly.
		float rx = Screen.width / native_Width;
		float ry = Screen.height / native_Height;
		// The matrix must be set before anything is drawn, because it applies to every later GUI
		// call in this pass, including the MainMenu button at the end.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));

		// show Defend mission
		if(isShowDefend)
		{
			// The lower panel is drawn first so the statement and buttons drawn after it appear on
			// top.
			GUI.DrawTexture(belowBGR,belowBG);
			GUI.Label (missionStatementR, "This mission Objective is to Defend your area from enemies.", missionStatementStyle);
			// The first mission of each mode has no unlock check.
			if(GUI.Button(missionR1, string.Empty, missionStyle1))
			{
				Application.LoadLevel("Defend1");
			}

			// The unlock rule is that DefendMk equal to 1 opens mission k+1. Any other value,
			// including 0 from a missing key, keeps that slot locked.
			if(PlayerPrefs.GetInt("DefendM1") == 1)
			{
				if(GUI.Button(missionR2, string.Empty, missionStyle2))
				{
					Application.LoadLevel("Defend2");
				}
			}
			else
			{
				// A locked slot is still drawn as a button, so it looks like the others and keeps
				// its place in the layout. Its return value is discarded, so a click does nothing.
				// The lock texture is drawn afterwards so that it covers the button.
				GUI.Button(missionR2, string.Empty, missionStyle2);
				GUI.DrawTexture(missionLockR2, lockText);
			}
			if(PlayerPrefs.GetInt("DefendM2") == 1)
			{
				if(GUI.Button(missionR3, string.Empty, missionStyle3))
				{
					Application.LoadLevel("Defend3");
				}
			}
			else
			{
				GUI.Button(missionR3, string.Empty, missionStyle3);
				GUI.DrawTexture(missionLockR3, lockText);
			}
			if(PlayerPrefs.GetInt("DefendM3") == 1)
			{
				if(GUI.Button(missionR4, string.Empty, missionStyle4))
				{
					Application.LoadLevel("Defend4");
				}
			}
			else
			{
				GUI.Button(missionR4, string.Empty, missionStyle4);
				GUI.DrawTexture(missionLockR4, lockText);
			}

			if(PlayerPrefs.GetInt("DefendM4") == 1)
			{
				if(GUI.Button(missionR5, string.Empty, missionStyle5))
				{
					Application.LoadLevel("Defend5");
				}
			}
			else
			{
				GUI.Button(missionR5, string.Empty, missionStyle5);
				GUI.DrawTexture(missionLockR5, lockText);
			}

			if(PlayerPrefs.GetInt("DefendM5") == 1)
			{
				if(GUI.Button(missionR6, string.Empty, missionStyle6))
				{
					Application.LoadLevel("Defend6");
				}
			}
			else
			{
				GUI.Button(missionR6, string.Empty, missionStyle6);
				GUI.DrawTexture(missionLockR6, lockText);
			}
		}

		else if(isShowEliminate)
		{
			GUI.DrawTexture(belowBGR,belowBG);
			// Eliminate follows the same pattern as Defend, with EliminateM1 to EliminateM5 gating
			// scenes Eliminate2 to Eliminate6.
			GUI.Label (missionStatementR, "This mission Objective is to Eliminate the area from enemies.", missionStatementStyle);
			if(GUI.Button(missionR1, string.Empty, missionStyle1))
			{
				Application.LoadLevel("Eliminate1");
			}

			if(PlayerPrefs.GetInt("EliminateM1") == 1)
			{
				if(GUI.Button(missionR2, string.Empty, missionStyle2))
				{
					Application.LoadLevel("Eliminate2");
				}
			}
			else
			{
				GUI.Button(missionR2, string.Empty, missionStyle2);
				GUI.DrawTexture(missionLockR2, lockText);
			}
			if(PlayerPrefs.GetInt("EliminateM2") == 1)
			{
				if(GUI.Button(missionR3, string.Empty, missionStyle3))
				{
					Application.LoadLevel("Eliminate3");
				}
			}
			else
			{
				GUI.Button(missionR3, string.Empty, missionStyle3);
				GUI.DrawTexture(missionLockR3, lockText);
			}
			if(PlayerPrefs.GetInt("EliminateM3") == 1)
			{
				if(GUI.Button(missionR4, string.Empty, missionStyle4))
				{
					Application.LoadLevel("Eliminate4");
				}
			}
			else
			{
				GUI.Button(missionR4, string.Empty, missionStyle4);
				GUI.DrawTexture(missionLockR4, lockText);
			}

			if(PlayerPrefs.GetInt("EliminateM4") == 1)
			{
				if(GUI.Button(missionR5, string.Empty, missionStyle5))
				{
					Application.LoadLevel("Eliminate5");
				}
			}
			else
			{
				GUI.Button(missionR5, string.Empty, missionStyle5);
				GUI.DrawTexture(missionLockR5, lockText);
			}

			if(PlayerPrefs.GetInt("EliminateM5") == 1)
			{
				if(GUI.Button(missionR6, string.Empty, missionStyle6))
				{
					Application.LoadLevel("Eliminate6");
				}
			}
			else
			{
				GUI.Button(missionR6, string.Empty, missionStyle6);
				GUI.DrawTexture(missionLockR6, lockText);
			}
		}

		else if(isShowServive)
		{
			GUI.DrawTexture(belowBGR,belowBG);
			// The scene names and PlayerPrefs keys in this block are spelled Servive, unlike the
			// label text. Application.LoadLevel by name needs the exact scene name as listed in
			// the build settings.
			GUI.Label (missionStatementR, "This mission Objective is to Survive yourself by the enemies.", missionStatementStyle);
			if(GUI.Button(missionR1, string.Empty, missionStyle1))
			{
				Application.LoadLevel("Servive1");
			}

			// ServiveMk equal to 1 opens scene Servive(k+1); anything else shows the lock.
			if(PlayerPrefs.GetInt("ServiveM1") == 1)
			{
				if(GUI.Button(missionR2, string.Empty, missionStyle2))
				{
					Application.LoadLevel("Servive2");
				}
			}
			else
			{
				GUI.Button(missionR2, string.Empty, missionStyle2);
				GUI.DrawTexture(missionLockR2, lockText);
			}
			if(PlayerPrefs.GetInt("ServiveM2") == 1)
			{
				if(GUI.Button(missionR3, string.Empty, missionStyle3))
				{
					Application.LoadLevel("Servive3");
				}
			}
			else
			{
				GUI.Button(missionR3, string.Empty, missionStyle3);
				GUI.DrawTexture(missionLockR3, lockText);
			}
			if(PlayerPrefs.GetInt("ServiveM3") == 1)
			{
				if(GUI.Button(missionR4, string.Empty, missionStyle4))
				{
					Application.LoadLevel("Servive4");
				}
			}
			else
			{
				GUI.Button(missionR4, string.Empty, missionStyle4);
				GUI.DrawTexture(missionLockR4, lockText);
			}

			if(PlayerPrefs.GetInt("ServiveM4") == 1)
			{
				if(GUI.Button(missionR5, string.Empty, missionStyle5))
				{
					Application.LoadLevel("Servive5");
				}
			}
			else
			{
				GUI.Button(missionR5, string.Empty, missionStyle5);
				GUI.DrawTexture(missionLockR5, lockText);
			}

			if(PlayerPrefs.GetInt("ServiveM5") == 1)
			{
				if(GUI.Button(missionR6, string.Empty, missionStyle6))
				{
					Application.LoadLevel("Servive6");
				}
			}
			else
			{
				GUI.Button(missionR6, string.Empty, missionStyle6);
				GUI.DrawTexture(missionLockR6, lockText);
			}		
		}

		else if(isShowSniper)
		{
			GUI.DrawTexture(belowBGR,belowBG);
			// Sniper uses SniperM1 to SniperM5 in the same chain to open scenes Sniper2 to
			// Sniper6.
			GUI.Label (missionStatementR, "This mission Objective is to Kill all Snipers.", missionStatementStyle);
			if(GUI.Button(missionR1, string.Empty, missionStyle1))
			{
				Application.LoadLevel("Sniper1");
			}

			// A missing SniperM1 key reads as 0, so on a fresh install only Sniper1 is playable
			// here.
			if(PlayerPrefs.GetInt("SniperM1") == 1)
			{
				if(GUI.Button(missionR2, string.Empty, missionStyle2))
				{
					Application.LoadLevel("Sniper2");
				}
			}
			else
			{
				GUI.Button(missionR2, string.Empty, missionStyle2);
				GUI.DrawTexture(missionLockR2, lockText);
			}
			if(PlayerPrefs.GetInt("SniperM2") == 1)
			{
				if(GUI.Button(missionR3, string.Empty, missionStyle3))
				{
					Application.LoadLevel("Sniper3");
				}
			}
			else
			{
				GUI.Button(missionR3, string.Empty, missionStyle3);
				GUI.DrawTexture(missionLockR3, lockText);
			}
			if(PlayerPrefs.GetInt("SniperM3") == 1)
			{
				if(GUI.Button(missionR4, string.Empty, missionStyle4))
				{
					Application.LoadLevel("Sniper4");
				}
			}
			else
			{
				GUI.Button(missionR4, string.Empty, missionStyle4);
				GUI.DrawTexture(missionLockR4, lockText);
			}

			if(PlayerPrefs.GetInt("SniperM4") == 1)
			{
				if(GUI.Button(missionR5, string.Empty, missionStyle5))
				{
					Application.LoadLevel("Sniper5");
				}
			}
			else
			{
				GUI.Button(missionR5, string.Empty, missionStyle5);
				GUI.DrawTexture(missionLockR5, lockText);
			}
			if(PlayerPrefs.GetInt("SniperM5") == 1)
			{
				if(GUI.Button(missionR6, string.Empty, missionStyle6))
				{
					Application.LoadLevel("Sniper6");
				}
			}
			else
			{
				GUI.Button(missionR6, string.Empty, missionStyle6);
				GUI.DrawTexture(missionLockR6, lockText);
			}
		}

		else if(isShowTime)
		{
			GUI.DrawTexture(belowBGR,belowBG);
			GUI.Label (missionStatementR, "This mission Objective is to Kill all enemies within time limit.", missionStatementStyle);
			// The Time mode's first slot opens scene Time1 without any check, just like the other
			// modes.
			if(GUI.Button(missionR1, string.Empty, missionStyle1))
			{
				Application.LoadLevel("Time1");
			}

			// Time unlock chain: TimeM1 through TimeM5 open scenes Time2 through Time6.
			if(PlayerPrefs.GetInt("TimeM1") == 1)
			{
				if(GUI.Button(missionR2, string.Empty, missionStyle2))
				{
					Application.LoadLevel("Time2");
				}
			}
			else
			{
				GUI.Button(missionR2, string.Empty, missionStyle2);
				GUI.DrawTexture(missionLockR2, lockText);
			}
			if(PlayerPrefs.GetInt("TimeM2") == 1)
			{
				if(GUI.Button(missionR3, string.Empty, missionStyle3))
				{
					Application.LoadLevel("Time3");
				}
			}
			else
			{
				GUI.Button(missionR3, string.Empty, missionStyle3);
				GUI.DrawTexture(missionLockR3, lockText);
			}
			if(PlayerPrefs.GetInt("TimeM3") == 1)
			{
				if(GUI.Button(missionR4, string.Empty, missionStyle4))
				{
					Application.LoadLevel("Time4");
				}
			}
			else
			{
				GUI.Button(missionR4, string.Empty, missionStyle4);
				GUI.DrawTexture(missionLockR4, lockText);
			}

			if(PlayerPrefs.GetInt("TimeM4") == 1)
			{
				if(GUI.Button(missionR5, string.Empty, missionStyle5))
				{
					Application.LoadLevel("Time5");
				}
			}
			else
			{
				GUI.Button(missionR5, string.Empty, missionStyle5);
				GUI.DrawTexture(missionLockR5, lockText);
			}

			if(PlayerPrefs.GetInt("TimeM5") == 1)
			{
				if(GUI.Button(missionR6, string.Empty, missionStyle6))
				{
					Application.LoadLevel("Time6");
				}
			}
			else
			{
				GUI.Button(missionR6, string.Empty, missionStyle6);
				GUI.DrawTexture(missionLockR6, lockText);
			}

		}
			

		// This button sits outside the mode chain, so it is drawn after whichever mode was shown,
		// or alone when no flag is set. It loads the scene named "Level0".
		if(GUI.Button(closeR, "MainMenu", close))				// close back button
		{
			Application.LoadLevel("Level0");
		}
	}
}
