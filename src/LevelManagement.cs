/*
 * Draws a screen-scaled IMGUI mission menu whose state is driven by the isShowAll flag of a Level0
 * component on the same GameObject. When that flag is set and no category or Level0 panel is open,
 * five category buttons appear. Choosing one records the category here and clears the Level0 flag.
 * With the flag cleared, the chosen category's panel lists six mission buttons, unlocks later ones
 * from PlayerPrefs keys and loads a scene on click. The close button reverses the choice, and
 * Update copies the Level0 flag back each frame, while cash and XP from PlayerPrefs are drawn in
 * both states.
 */
using UnityEngine;

public class LevelManagement : MonoBehaviour {
	
	//************************************************************
	public Texture2D BG;
	/// <summary>
	/// Backdrop drawn behind the mission panel only while a category is open; like every Rect here
	/// it is laid out in the 1280x800 design space that OnGUI scales from.
	/// </summary>
	public Rect BGR;
	
	public GUIStyle close;
	/// <summary>
	/// Close button drawn on the category panel; clicking it returns to the category list.
	/// </summary>
	public Rect closeR;
	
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
	/// <summary>
	/// Lock overlay positions; the lock texture is drawn over missions 2 to 6 while their unlock
	/// key is not 1, and OnGUI never draws a lock for mission 1.
	/// </summary>
	public Rect missionLockR1;
	public Rect missionLockR2;
	public Rect missionLockR3;
	public Rect missionLockR4;
	public Rect missionLockR5;
	public Rect missionLockR6;
	
	/// <summary>
	/// isShowAll mirrors Level0.isShowAll; the other five record which category panel is open, and
	/// OnGUI tests them in the order Defend, Eliminate, Survive, Sniper, Time, so if several were
	/// set only the first one is shown.
	/// </summary>
	public bool isShowAll = false;
	public bool isShowEliminate = false;
	public bool isShowDefend = false;
	public bool isShowServive = false;
	public bool isShowSniper = false;
	public bool isShowTime = false;
	
	//*****************************************************************
	public Texture2D belowBG;
	public Rect belowBGR;

	public GUIStyle cashStyle;
	public Rect cashR;
	
	public GUIStyle xpStyle;
	public Rect xpR;
	
	public GUIStyle missionStatementStyle;
	public Rect missionStatementR;
	
	//********************************************************************************************
	float native_Width = 1280;
	float native_Height = 800;
	// Use this for initialization
	void Start () {
	
		// Copies the shared flag from the Level0 sibling, which must be attached to this object
		// because the result of GetComponent is dereferenced directly.
		isShowAll = this.gameObject.GetComponent<Level0>().isShowAll;
	}
	
	// Update is called once per frame
	void Update () {
		// Re-read every frame because button clicks in OnGUI write only Level0's flag, so the
		// local copy catches up here on the next Update.
		isShowAll = this.gameObject.GetComponent<Level0>().isShowAll;
	}
	
	void OnGUI()
	{
		// Per-axis scale factors: a 1920x1200 screen gives rx = ry = 1.5, so a Rect at (100, 50)
		// draws at (150, 75); on 1280x720 ry is 0.9 and the layout is squashed vertically rather
		// than letterboxed.
		var rx = (Screen.width/native_Width);
		var ry = (Screen.height/native_Height);
		// Applies the scale to every GUI call after this in the pass, stretching positions, sizes
		// and button hit areas alike.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(rx,ry,1));
		
		
		GUI.DrawTexture(belowBGR,belowBG);
	
		// PlayerPrefs.GetInt returns 0 for a missing key, so a new player sees 0 cash and "XP: 0".
		GUI.Label(cashR,"" + PlayerPrefs.GetInt("TotalCash") , cashStyle);
		GUI.Label(xpR,"XP: " + PlayerPrefs.GetInt("XP") , xpStyle);
		
		// The local flag can lag one frame behind Level0 after a click, since only Update
		// refreshes it.
		if(isShowAll)
		{
			// Category buttons stay hidden while any category flag is set or while Level0 shows
			// its quit, equip or store panel, so they cannot be clicked through those panels.
			if(!isShowDefend && !isShowEliminate && !isShowServive && !isShowSniper && !isShowTime && !this.gameObject.GetComponent<Level0>().isShowQuit && !this.gameObject.GetComponent<Level0>().isShowEquip && !this.gameObject.GetComponent<Level0>().isShowStore)
			{
				Debug.Log("asdfasfdsad");
				if(GUI.Button(eliminateR,"Eliminate",eliminateStyle))
				{
					// Setting the category here and clearing Level0's flag moves the menu to the
					// panel state; the panel appears once Update copies the cleared flag back.
					isShowEliminate = true;
					this.gameObject.GetComponent<Level0>().isShowAll = false;
				}
				
				if(GUI.Button(defendR,"Defend",defendStyle))
				{
					isShowDefend = true;
					this.gameObject.GetComponent<Level0>().isShowAll = false;
				}
				
				if(GUI.Button(serviveR,"Survive",serviveStyle))
				{
					isShowServive = true;
					this.gameObject.GetComponent<Level0>().isShowAll = false;
				}
				
				if(GUI.Button(sniperR,"Sniper",sniperStyle))
				{
					isShowSniper = true;
					this.gameObject.GetComponent<Level0>().isShowAll = false;
				}
				
				if(GUI.Button(timeR,"Time",timeStyle))
				{
					isShowTime = true;
					this.gameObject.GetComponent<Level0>().isShowAll = false;
				}
			}
		}
		else if (!isShowAll)
		{
			// Panel background is drawn first so the statement, mission buttons and lock icons
			// render on top of it.
			GUI.DrawTexture(BGR,BG);
			
			if(isShowDefend)
			{
				GUI.Label(missionStatementR ,"This mission Objective is to Defend your area from enemies." ,missionStatementStyle);
				// Mission 1 of each category has no unlock check and is always clickable.
				if(GUI.Button(missionR1,"" ,missionStyle1))
				{
					Application.LoadLevel("Defend1");
				}
				
				// Mission n+1 unlocks when key "DefendM" + n holds exactly 1; for example DefendM2
				// == 1 enables the Defend3 button, and any other value, including the default 0,
				// keeps it locked.
				if(PlayerPrefs.GetInt("DefendM1") == 1)
				{
					if(GUI.Button(missionR2,"" ,missionStyle2))
					{
						Application.LoadLevel("Defend2");
					}
				}
				else
				{
					// A locked mission still draws its button so the grid looks the same, but the
					// click result is discarded and the lock texture is laid over it.
					GUI.Button(missionR2,"" ,missionStyle2);
					GUI.DrawTexture(missionLockR2,lockText);
				}
				
				if(PlayerPrefs.GetInt("DefendM2") == 1)
				{
					if(GUI.Button(missionR3,"" ,missionStyle3))
					{
						Application.LoadLevel("Defend3");
					}
				}
				else
				{
					GUI.Button(missionR3,"" ,missionStyle3);
					GUI.DrawTexture(missionLockR3,lockText);
				}
				
				if(PlayerPrefs.GetInt("DefendM3") == 1)
				{
					if(GUI.Button(missionR4,"" ,missionStyle4))
					{
						Application.LoadLevel("Defend4");
					}
				}
				else
				{
					GUI.Button(missionR4,"" ,missionStyle4);
					GUI.DrawTexture(missionLockR4,lockText);
				}
				
				if(PlayerPrefs.GetInt("DefendM4") == 1)
				{
					if(GUI.Button(missionR5,"" ,missionStyle5))
					{
						Application.LoadLevel("Defend5");
					}
				}
				else
				{
					GUI.Button(missionR5,"" ,missionStyle5);
					GUI.DrawTexture(missionLockR5,lockText);
				}
				
				if(PlayerPrefs.GetInt("DefendM5") == 1)
				{
					if(GUI.Button(missionR6,"" ,missionStyle6))
					{
						Application.LoadLevel("Defend6");
					}
				}
				else
				{
					GUI.Button(missionR6,"" ,missionStyle6);
					GUI.DrawTexture(missionLockR6,lockText);
				}
				
			}
			else if(isShowEliminate)
			{
				// Same unlock chain as Defend, keyed EliminateM1 to EliminateM5 and loading scenes
				// Eliminate1 to Eliminate6.
				GUI.Label(missionStatementR ,"This mission Objective is to Eliminate the area from enemies." ,missionStatementStyle);
				if(GUI.Button(missionR1,"" ,missionStyle1))
				{
					Application.LoadLevel("Eliminate1");
				}
				
				if(PlayerPrefs.GetInt("EliminateM1") == 1)
				{
					if(GUI.Button(missionR2,"" ,missionStyle2))
					{
						Application.LoadLevel("Eliminate2");
					}
				}
				else
				{
					GUI.Button(missionR2,"" ,missionStyle2);
					GUI.DrawTexture(missionLockR2,lockText);
				}
				
				if(PlayerPrefs.GetInt("EliminateM2") == 1)
				{
					if(GUI.Button(missionR3,"" ,missionStyle3))
					{
						Application.LoadLevel("Eliminate3");
					}
				}
				else
				{
					GUI.Button(missionR3,"" ,missionStyle3);
					GUI.DrawTexture(missionLockR3,lockText);
				}
				
				if(PlayerPrefs.GetInt("EliminateM3") == 1)
				{
					if(GUI.Button(missionR4,"" ,missionStyle4))
					{
						Application.LoadLevel("Eliminate4");
					}
				}
				else
				{
					GUI.Button(missionR4,"" ,missionStyle4);
					GUI.DrawTexture(missionLockR4,lockText);
				}
				
				if(PlayerPrefs.GetInt("EliminateM4") == 1)
				{
					if(GUI.Button(missionR5,"" ,missionStyle5))
					{
						Application.LoadLevel("Eliminate5");
					}
				}
				else
				{
					GUI.Button(missionR5,"" ,missionStyle5);
					GUI.DrawTexture(missionLockR5,lockText);
				}
				
				if(PlayerPrefs.GetInt("EliminateM5") == 1)
				{
					if(GUI.Button(missionR6,"" ,missionStyle6))
					{
						Application.LoadLevel("Eliminate6");
					}
				}
				else
				{
					GUI.Button(missionR6,"" ,missionStyle6);
					GUI.DrawTexture(missionLockR6,lockText);
				}
			}
			else if(isShowServive)
			{
				// Both the unlock keys (ServiveM1 to ServiveM5) and the scene names use the
				// spelling Servive, so saved keys and scene names must match it exactly as
				// written.
				GUI.Label(missionStatementR ,"This mission Objective is to Survive yourself by the enemies." ,missionStatementStyle);
				if(GUI.Button(missionR1,"" ,missionStyle1))
				{
					Application.LoadLevel("Servive1");
				}
				
				if(PlayerPrefs.GetInt("ServiveM1") == 1)
				{
					if(GUI.Button(missionR2,"" ,missionStyle2))
					{
						Application.LoadLevel("Servive2");
					}
				}
				else
				{
					GUI.Button(missionR2,"" ,missionStyle2);
					GUI.DrawTexture(missionLockR2,lockText);
				}
				
				if(PlayerPrefs.GetInt("ServiveM2") == 1)
				{
					if(GUI.Button(missionR3,"" ,missionStyle3))
					{
						Application.LoadLevel("Servive3");
					}
				}
				else
				{
					GUI.Button(missionR3,"" ,missionStyle3);
					GUI.DrawTexture(missionLockR3,lockText);
				}
				
				if(PlayerPrefs.GetInt("ServiveM3") == 1)
				{
					if(GUI.Button(missionR4,"" ,missionStyle4))
					{
						Application.LoadLevel("Servive4");
					}
				}
				else
				{
					GUI.Button(missionR4,"" ,missionStyle4);
					GUI.DrawTexture(missionLockR4,lockText);
				}
				
				if(PlayerPrefs.GetInt("ServiveM4") == 1)
				{
					if(GUI.Button(missionR5,"" ,missionStyle5))
					{
						Application.LoadLevel("Servive5");
					}
				}
				else
				{
					GUI.Button(missionR5,"" ,missionStyle5);
					GUI.DrawTexture(missionLockR5,lockText);
				}
				
				if(PlayerPrefs.GetInt("ServiveM5") == 1)
				{
					if(GUI.Button(missionR6,"" ,missionStyle6))
					{
						Application.LoadLevel("Servive6");
					}
				}
				else
				{
					GUI.Button(missionR6,"" ,missionStyle6);
					GUI.DrawTexture(missionLockR6,lockText);
				}
			}
			else if(isShowSniper)
			{
				// Same pattern with SniperM keys gating the Sniper2 to Sniper6 scenes.
				GUI.Label(missionStatementR ,"This mission Objective is to Kill all Snipers." ,missionStatementStyle);
				if(GUI.Button(missionR1,"" ,missionStyle1))
				{
					Application.LoadLevel("Sniper1");
				}
				
				if(PlayerPrefs.GetInt("SniperM1") == 1)
				{
					if(GUI.Button(missionR2,"" ,missionStyle2))
					{
						Application.LoadLevel("Sniper2");
					}
				}
				else
				{
					GUI.Button(missionR2,"" ,missionStyle2);
					GUI.DrawTexture(missionLockR2,lockText);
				}
				
				if(PlayerPrefs.GetInt("SniperM2") == 1)
				{
					if(GUI.Button(missionR3,"" ,missionStyle3))
					{
						Application.LoadLevel("Sniper3");
					}
				}
				else
				{
					GUI.Button(missionR3,"" ,missionStyle3);
					GUI.DrawTexture(missionLockR3,lockText);
				}
				
				if(PlayerPrefs.GetInt("SniperM3") == 1)
				{
					if(GUI.Button(missionR4,"" ,missionStyle4))
					{
						Application.LoadLevel("Sniper4");
					}
				}
				else
				{
					GUI.Button(missionR4,"" ,missionStyle4);
					GUI.DrawTexture(missionLockR4,lockText);
				}
				
				if(PlayerPrefs.GetInt("SniperM4") == 1)
				{
					if(GUI.Button(missionR5,"" ,missionStyle5))
					{
						Application.LoadLevel("Sniper5");
					}
				}
				else
				{
					GUI.Button(missionR5,"" ,missionStyle5);
					GUI.DrawTexture(missionLockR5,lockText);
				}
				
				if(PlayerPrefs.GetInt("SniperM5") == 1)
				{
					if(GUI.Button(missionR6,"" ,missionStyle6))
					{
						Application.LoadLevel("Sniper6");
					}
				}
				else
				{
					GUI.Button(missionR6,"" ,missionStyle6);
					GUI.DrawTexture(missionLockR6,lockText);
				}
			}
			else if(isShowTime)
			{
				// Same pattern with TimeM keys gating the Time2 to Time6 scenes.
				GUI.Label(missionStatementR ,"This mission Objective is to Kill all enemies within time limit." ,missionStatementStyle);
				if(GUI.Button(missionR1,"" ,missionStyle1))
				{
					Application.LoadLevel("Time1");
				}
				
				if(PlayerPrefs.GetInt("TimeM1") == 1)
				{
					if(GUI.Button(missionR2,"" ,missionStyle2))
					{
						Application.LoadLevel("Time2");
					}
				}
				else
				{
					GUI.Button(missionR2,"" ,missionStyle2);
					GUI.DrawTexture(missionLockR2,lockText);
				}
				
				if(PlayerPrefs.GetInt("TimeM2") == 1)
				{
					if(GUI.Button(missionR3,"" ,missionStyle3))
					{
						Application.LoadLevel("Time3");
					}
				}
				else
				{
					GUI.Button(missionR3,"" ,missionStyle3);
					GUI.DrawTexture(missionLockR3,lockText);
				}
				
				if(PlayerPrefs.GetInt("TimeM3") == 1)
				{
					if(GUI.Button(missionR4,"" ,missionStyle4))
					{
						Application.LoadLevel("Time4");
					}
				}
				else
				{
					GUI.Button(missionR4,"" ,missionStyle4);
					GUI.DrawTexture(missionLockR4,lockText);
				}
				
				if(PlayerPrefs.GetInt("TimeM4") == 1)
				{
					if(GUI.Button(missionR5,"" ,missionStyle5))
					{
						Application.LoadLevel("Time5");
					}
				}
				else
				{
					GUI.Button(missionR5,"" ,missionStyle5);
					GUI.DrawTexture(missionLockR5,lockText);
				}
				
				if(PlayerPrefs.GetInt("TimeM5") == 1)
				{
					if(GUI.Button(missionR6,"" ,missionStyle6))
					{
						Application.LoadLevel("Time6");
					}
				}
				else
				{
					GUI.Button(missionR6,"" ,missionStyle6);
					GUI.DrawTexture(missionLockR6,lockText);
				}
			}
			
			// Drawn after whichever panel is active, so it also appears when Level0's flag is
			// false but no category flag is set.
			if(GUI.Button(closeR,"X",close))
			{
				// Restoring Level0's flag and clearing every category flag returns to the category
				// list; any flag left set would keep the category buttons hidden.
				this.gameObject.GetComponent<Level0>().isShowAll = true;
				isShowDefend = false;
				isShowEliminate = false;
				isShowServive = false;
				isShowSniper = false;
				isShowTime = false;
			}
		}
	}
}
