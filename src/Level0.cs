/*
 * Runs a menu screen drawn with Unity's immediate-mode GUI: a main menu, a store for buying guns,
 * armor and helmets, an equip screen for choosing two gun slots, a helmet and an armor, and a quit
 * prompt. Start seeds the PlayerPrefs keys for the default loadout, and Update toggles the quit
 * prompt on Escape. OnGUI redraws every panel from the boolean flags and from PlayerPrefs on each
 * GUI event. Purchases and equip choices go straight to PlayerPrefs, so they persist and are read
 * back on the next OnGUI pass. In the "...Equiped" keys, 1 marks the chosen item and 2 marks an
 * unchosen one.
 */
using UnityEngine;
public class Level0: MonoBehaviour{
	//Natives HDMI Dimensions
	float native_Width=1280;
	/// <summary>
	/// Design resolution. OnGUI divides the real screen size by these values, so every Rect below
	/// is authored in 1280x800 coordinates.
	/// </summary>
	float native_Height=800;
	public GUIStyle storeStyle;
	public Rect storeR;
	public GUIStyle equipStyle;
	public Rect equipR;
	/// <summary>
	/// Master switch for all drawing in OnGUI. Start sets it to true and nothing else in this class
	/// clears it.
	/// </summary>
	public bool isShowAll;
	public GUIStyle soundStyle;
	public Rect soundR;
	public GUIStyle soundNoStyle;
	public Rect soundNoR;
	public GUIStyle musicStyle;
	public Rect musicR;
	public GUIStyle musicNoStyle;
	public Rect musicNoR;

	public GUIStyle moreGamesStyle;
	public Rect moreGamesR;
	public GUIStyle rateStyle;
	public Rect rateR;
	public Texture2D backgroundStyle;
	public Rect backgroundR;
	public Texture2D playSignBoardStyle;
	public Rect playSignBoardR;
	//Tool window,jun,armor,helmet,choose(left,right),buy button choose
	public Texture2D toolsWindow;
	public Rect toolsWindowR;
	public Texture2D storeTexture;
	public Rect storeTextureR;
	public GUIStyle gunStyle;
	public Rect gunR;
	public GUIStyle armorStyle;
	public Rect armorR;
	public GUIStyle helmetStyle;
	public Rect helmetR;
	public GUIStyle upButton;
	public Rect upButtonR;
	public GUIStyle downButton;
	public Rect downButtonR;
	/// <summary>
	/// Index (0..4) of the gun shown in the store's Guns tab. It selects one of the five gunLeft
	/// textures and gunLeftD styles, and OnGUI clamps it to that range.
	/// </summary>
	public int gunNo;
	public Texture2D gunLeft1;
	public Texture2D gunLeft2;
	public Texture2D gunLeft3;
	public Texture2D gunLeft4;
	public Texture2D gunLeft5;
	public Rect gunLeft;
	/// <summary>
	/// Besides labelling guns in the store, the normal backgrounds of these five styles are copied
	/// into gun1Style and gun2Style. The equip screen uses them to show which gun each slot holds.
	/// </summary>
	public GUIStyle gunLeftD1;
	public GUIStyle gunLeftD2;
	public GUIStyle gunLeftD3;
	public GUIStyle gunLeftD4;
	public GUIStyle gunLeftD5;
	public Rect gunLeftD;

	/// <summary>
	/// Index (0..4) of the armor shown in the store's Armor tab. It is kept in range the same way
	/// as gunNo.
	/// </summary>
	public int armorNo;
	public Texture2D armorLeft1;
	public Texture2D armorLeft2;
	public Texture2D armorLeft3;
	public Texture2D armorLeft4;
	public Texture2D armorLeft5;
	public Rect armorLeftR;
	/// <summary>
	/// The normal backgrounds of these styles are also copied into showArmorEquiped to picture the
	/// equipped armor.
	/// </summary>
	public GUIStyle armorRightStyle1;
	public GUIStyle armorRightStyle2;
	public GUIStyle armorRightStyle3;
	public GUIStyle armorRightStyle4;
	public GUIStyle armorRightStyle5;
	public Rect armorRightR;

	/// <summary>
	/// Index (0..4) of the helmet shown in the store's Helmets tab.
	/// </summary>
	public int helmetNo;
	public Texture2D helmetLeft1;
	public Texture2D helmetLeft2;
	public Texture2D helmetLeft3;
	public Texture2D helmetLeft4;
	public Texture2D helmetLeft5;
	public Rect helmetLeftR;
	/// <summary>
	/// The normal backgrounds of these styles are also copied into helmetEquiped to picture the
	/// equipped helmet.
	/// </summary>
	public GUIStyle helmetRight1;
	public GUIStyle helmetRight2;
	public GUIStyle helmetRight3;
	public GUIStyle helmetRight4;
	public GUIStyle helmetRight5;
	public Rect helmetRightR;

	public GUIStyle damageTStyle;
	public Rect damageTR;
	public GUIStyle accuracyTStyle;
	public Rect accuracyTR;
	public GUIStyle rangeTStyle;
	public Rect rangeTR;
	public GUIStyle fireRateTStyle;
	public Rect fireRateTR;
	public GUIStyle reloadSpeedTStyle;
	public Rect reloadSpeedTR;
	//Property bar graphics
	public Texture2D propertyBar;
	/// <summary>
	/// These five bar rects have their widths rewritten by OnGUI for each gun, so the length of
	/// each propertyBar drawing stands for that gun's stat.
	/// </summary>
	public Rect damageTextR;
	public Rect accuracyTextR;
	public Rect rangeTextR;
	public Rect fireRateTextR;
	public Rect reloadSpeedTextR;
	public GUIStyle buyButtonStyle;
	public Rect buyButtonR;
	public GUIStyle showAllLevels;
	public Rect showAllLevelsR;
	public GUIStyle closeStyle;
	public Rect closeR;
	//Equiped Weapons When Clicked on Equip Button
	public GUIStyle equipedWindowStyle;
	public Rect equipedWindowR;
	//Main gun and buttons to create main gun R
	public GUIStyle gun1Style;
	public Rect gun1R;
	public GUIStyle gun1Style2;
	public Rect gun1R2;
	//Secondary gun and buttons to create secondary gun R
	public GUIStyle gun2Style;
	public Rect gun2R;
	public GUIStyle gun2Style2;
	public Rect gun2R2;
	//Up Texts
	public GUIStyle helmetToolsStyle;
	public Rect helmetToolR;
	public GUIStyle armorToolsStyle;
	public Rect armorToolsR;
	//Quit Screen
	public bool isShowQuit;
	public GUIStyle quitText;
	public Rect quitR;
	public GUIStyle yesStyle;
	public Rect yesR;
	public GUIStyle noStyle;
	public Rect noR;
	//Store and Equip are True show their window
	public bool isShowStore;
	public bool isShowEquip;
	/// <summary>
	/// Select which store tab is open and enlarged. Every tab button sets one of them true and the
	/// other two false. Start opens the Guns tab.
	/// </summary>
	public bool gunsEnlarge;
	public bool armorEnlarge;
	public bool helmetsEnlarge;


	//Equiped Window
	public bool isShowEquipedWeapon1;
	public bool isShowEquipedWeapon2;
	public bool isShowEquipedHelmet;
	public bool isShowEquipedArmor;
	/// <summary>
	/// Open the gun picker for slot 1 or slot 2 on the equip screen. Opening either one closes the
	/// other.
	/// </summary>
	public bool isShowAllWeapons1;
	public bool isShowAllWeapons2;
	public Rect showAllWeapon1;
	public Rect showAllWeapon2;
	/// <summary>
	/// Picker position (0..4) shared by both gun slots, so moving through guns for slot 1 leaves
	/// the same index showing when slot 2's picker opens.
	/// </summary>
	public int showWeaponsInEquiped;
	public GUIStyle gun1EquipedStyle;
	public GUIStyle gun2EquipedStyle;
	public GUIStyle gun3EquipedStyle;
	public GUIStyle gun4EquipedStyle;
	public GUIStyle gun5EquipedStyle;

	public Rect showWeaponsInEquipedR;
	/// <summary>
	/// Drawn in place of a selectable button when the gun at the picker position has not been
	/// bought.
	/// </summary>
	public Texture2D weaponLockedInEquiped;


	//helmet
	public bool isShowHelmetEquiped;
	public GUIStyle helmetEquiped;
	public Rect helmetEquipedR;
	public GUIStyle helmetEquiped1;
	public Rect helmetEquipedR1;

	/// <summary>
	/// Helmet picker position (0..4) on the equip screen.
	/// </summary>
	public int showHelmetInEquiped;

	public GUIStyle helmet1EquipedStyle;
	public GUIStyle helmet2EquipedStyle;
	public GUIStyle helmet3EquipedStyle;
	public GUIStyle helmet4EquipedStyle;
	public GUIStyle helmet5EquipedStyle;

	public Rect showHelmetInEquipedR;
	public Texture2D helmetLockedInEquiped;

	//armor
	public bool isShowArmorInEquiped;
	/// <summary>
	/// Armor picker position (0..4) on the equip screen.
	/// </summary>
	public int showArmorInEquiped;
	public GUIStyle showArmorEquiped;
	public GUIStyle showArmorEquiped1;
	public Rect showArmorEquipedR;

	public GUIStyle armor1EquipedStyle;
	public GUIStyle armor2EquipedStyle;
	public GUIStyle armor3EquipedStyle;
	public GUIStyle armor4EquipedStyle;
	public GUIStyle armor5EquipedStyle;

	public Rect showArmorInEquipedR;
	public Texture2D armorLockedInEquiped;

	/// <summary>
	/// Seeds the default loadout, resets every menu flag and index, marks the second gun as owned,
	/// and preloads an ad.
	/// </summary>
	void Start () {
		//Setting Gun1 and Gun 2 and setting in the player preferences
		if(PlayerPrefs.GetInt ("EquipedWeapon1") == 1)
		{
		}
		else
		{
			// Default for slot 1 is the second gun (index 1 in the store, the MP5 entry). Only key
			// 2 holds 1.
			PlayerPrefs.SetInt ("Weapon1Equiped1", 2);
			PlayerPrefs.SetInt ("Weapon1Equiped2", 1);
			PlayerPrefs.SetInt ("Weapon1Equiped3", 2);
			PlayerPrefs.SetInt ("Weapon1Equiped4", 2);
			PlayerPrefs.SetInt ("Weapon1Equiped5", 2);

		}
		if(PlayerPrefs.GetInt ("EquipedWeapon2") == 1)
		{
		}
		else
		{
			// Default for slot 2 is the first gun. The two slots therefore start with different
			// guns.
			PlayerPrefs.SetInt ("Weapon2Equiped1", 1);
			PlayerPrefs.SetInt ("Weapon2Equiped2", 2);
			PlayerPrefs.SetInt ("Weapon2Equiped3", 2);
			PlayerPrefs.SetInt ("Weapon2Equiped4", 2);
			PlayerPrefs.SetInt ("Weapon2Equiped5", 2);
		}
		if(PlayerPrefs.GetInt ("EquipedHelmet") == 1)
		{
		}
		else
		{
			// The default helmet and armor are item 1. Neither has a Locking key or a buy button,
			// so both are owned from the start.
			PlayerPrefs.SetInt ("Helmet1Equiped", 1);
			PlayerPrefs.SetInt ("Helmet2Equiped", 2);
			PlayerPrefs.SetInt ("Helmet3Equiped", 2);
			PlayerPrefs.SetInt ("Helmet4Equiped", 2);
			PlayerPrefs.SetInt ("Helmet5Equiped", 2);
		}
		if(PlayerPrefs.GetInt ("EquipedArmor") == 1)
		{
		}
		else
		{
			PlayerPrefs.SetInt ("Armor1Equiped", 1);
			PlayerPrefs.SetInt ("Armor2Equiped", 2);
			PlayerPrefs.SetInt ("Armor3Equiped", 2);
			PlayerPrefs.SetInt ("Armor4Equiped", 2);
			PlayerPrefs.SetInt ("Armor5Equiped", 2);
		}
		// Runtime-only state, reset on every scene start. Store and picker positions go back to
		// the first item.
		gunNo = 0;
		armorNo = 0;
		helmetNo = 0;
		isShowQuit = false;
		isShowStore = false;
		isShowEquip = false;
		gunsEnlarge = true;
		armorEnlarge = false;
		helmetsEnlarge = false;
		isShowEquipedWeapon1 = false;
		isShowEquipedWeapon2 = false;
		isShowAllWeapons1 = false;
		isShowAllWeapons2 = false;
		showWeaponsInEquiped = 0;
		isShowHelmetEquiped = false;
		showHelmetInEquiped = 0;
		isShowArmorInEquiped = false;
		showArmorInEquiped = 0;
		isShowAll = true;
		// Written on every start, so gun 2 always counts as owned in the equip pickers. The store
		// shows no buy button for that gun.
		PlayerPrefs.SetInt ("Gun2Locking", 1);
        // Preloads an ad so that the first showAd call in Update has one ready.
        StartApp.StartAppWrapper.loadAd();
	}
	
	/// <summary>
	/// Polls for Escape, which is the Android back button, once per frame.
	/// </summary>
	void Update () {
		//Show quit screen when back button pressed
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Toggles the prompt, so a second back press closes it just as the No button does.
			isShowQuit = !isShowQuit;
			if(isShowQuit)
			{
				// The ad is shown only when the prompt opens. loadAd is called right after to
				// prepare the next one.
				StartApp.StartAppWrapper.showAd();
				StartApp.StartAppWrapper.loadAd();

			}
		}

	}
	/// <summary>
	/// Runs once or more per frame, once for each GUI event (layout, repaint, input). Every panel
	/// is rebuilt from the flags, and GUI.Button returns true only on the event that completes a
	/// click.
	/// </summary>
	void OnGUI () {
		// Per-axis scale factors. On a 1920x1200 screen rx = 1920/1280 = 1.5 and ry = 1200/800 =
		// 1.5, so a Rect at x = 100 and width 200 draws at x = 150 and width 300. Different aspect
		// ratios stretch the two axes unevenly.
		float rx = Screen.width /native_Width ;
		float ry = Screen.height /native_Height;
		// Applies the scale to every GUI call that follows, with no translation or rotation.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		if(isShowAll)
		{
			// Drawn before the other panels, and the later panels check isShowQuit, so the prompt
			// takes over the screen.
			if(isShowQuit)
			{
				//Yesstyle and noStyle style are used in showing Quit screen correctly
				GUI.Label (quitR,"Do you want to Quit the Game?",quitText);
				if(GUI.Button (yesR,"Yes",yesStyle))
				{
					// Ends the app on a device build. In the editor Application.Quit does nothing.
					Application.Quit();
				}
				if(GUI.Button (noR,"No",noStyle))
				{
					isShowQuit = false;
				}
			}
			// Main menu, shown only while no overlay or panel is open.
			if(!isShowQuit && !isShowStore && !isShowEquip)
			{
				GUI.DrawTexture (playSignBoardR,playSignBoardStyle);
				if(GUI.Button (storeR,"Store",storeStyle))
				{
					isShowStore = true;
				}
				if(GUI.Button (equipR,"Equip",equipStyle))
				{
					isShowEquip = true;
				}
				// The value 1 in "Sound" means muted. A missing key reads as 0, which shows the
				// unmuted button. Each click flips the stored value, and the other button appears
				// on the next pass.
				if(PlayerPrefs.GetInt ("Sound") == 1)
				{
					if(GUI.Button (soundNoR,"Sound Muted",soundNoStyle))
					{
						//Reverting Sound to 0
						PlayerPrefs.SetInt ("Sound", 0);
					}
				}
				else
				{
					if(GUI.Button (soundR,"Sound UnMuted",soundStyle))
					{
						PlayerPrefs.SetInt ("Sound", 1);
					}
				}
				// "Music" uses the same 1-means-muted toggle as "Sound", with its own pair of
				// rects and styles.
				if(PlayerPrefs.GetInt ("Music") == 1)
				{
					if(GUI.Button (musicNoR,"Music Muted",musicNoStyle))
					{
						PlayerPrefs.SetInt ("Music", 0);
					}
				}
				else
				{
					if(GUI.Button (musicR,"Music Unmuted",musicStyle))
					{
						PlayerPrefs.SetInt ("Music", 1);
					}
				}

				// Both buttons leave the app for an external store page through
				// Application.OpenURL.
				if(GUI.Button (moreGamesR,"More Games",moreGamesStyle))
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				}
				if(GUI.Button (rateR,"Rate",rateStyle))
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter");
				}
			}
			//Store weapons and armor + helmets
			if(isShowStore && !isShowQuit)
			{
				// Store panel: the backdrop, the tools window, three tab buttons and a close
				// button. Only the content of the active tab is drawn after them.
				GUI.DrawTexture (storeTextureR,storeTexture);
				GUI.DrawTexture (toolsWindowR, toolsWindow);
				if(GUI.Button (gunR,"Guns",gunStyle))
				{
					gunsEnlarge = true;
					armorEnlarge = false;
					helmetsEnlarge = false;
				}
				if(GUI.Button (armorR,"Armor",armorStyle))
				{
					gunsEnlarge = false;
					armorEnlarge = true;
					helmetsEnlarge = false;
				}
				if(GUI.Button (helmetR,"Helmets",helmetStyle))
				{
					gunsEnlarge = false;
					armorEnlarge = false;
					helmetsEnlarge = true;
				}
				// Closing keeps gunNo, armorNo, helmetNo and the active tab, so reopening the
				// store shows the same item.
				if(GUI.Button (closeR,"X",closeStyle))
				{
					isShowStore = false;
				}
				//When gun button in the right is pressed, GunsEnlarge is true and shows guns here
				if(gunsEnlarge)
				{
					// Stat captions and their bars. All five bars share one texture, and only
					// their widths differ per gun.
					GUI.Label (damageTR,"Damage:",damageTStyle);
					GUI.Label (accuracyTR,"Accuracy:",accuracyTStyle);
					GUI.Label (rangeTR,"Range:",rangeTStyle);
					GUI.Label (fireRateTR,"Fire Rate:",fireRateTStyle);
					GUI.Label (reloadSpeedTR,"Reload Speed:",reloadSpeedTStyle);
					GUI.DrawTexture (damageTextR,propertyBar);
					GUI.DrawTexture (accuracyTextR,propertyBar);
					GUI.DrawTexture (rangeTextR,propertyBar);
					GUI.DrawTexture (fireRateTextR,propertyBar);
					GUI.DrawTexture (reloadSpeedTextR,propertyBar);
					// Each arrow is drawn only where a move is possible: up when the index is
					// above 0, down when it is below 4. One click moves the index by one step.
					if(gunNo > 0)
					{
						if(GUI.Button (upButtonR, "", upButton))
						{
							gunNo --;
						}
					}
					if(gunNo < 4)
					{
						if(GUI.Button (downButtonR, "", downButton))
						{
							gunNo ++;
						}
					}
					// These clamps also cover an out-of-range value set on the public field, for
					// example from the Inspector.
					if(gunNo < 0 )
					{
						gunNo = 0;
					}
					if(gunNo > 4 )
					{
						gunNo = 4;
					}
					// Gun 0 has no buy button, so it is always available.
					if(gunNo == 0)
					{
						GUI.DrawTexture (gunLeft,gunLeft1);
						GUI.Label (gunLeftD,"M9 Pistol",gunLeftD1);
						// The widths are written after the bars are drawn in this same pass, so
						// the new lengths appear from the next OnGUI call onward.
						damageTextR.width = 30;
						accuracyTextR.width = 50;
						rangeTextR.width = 100;
						fireRateTextR.width = 40;
						reloadSpeedTextR.width = 70;
					}
					else if(gunNo == 1)
					{
						// Gun 1 has no buy check here. Start already writes its Gun2Locking key as
						// owned.
						GUI.DrawTexture (gunLeft,gunLeft2);
						GUI.Label (gunLeftD,"MP5 Rifle",gunLeftD2);
						damageTextR.width = 100;
						accuracyTextR.width = 130;
						rangeTextR.width = 140;
						fireRateTextR.width = 90;
						reloadSpeedTextR.width = 120;
					}
					else if(gunNo == 2)
					{
						GUI.DrawTexture (gunLeft,gunLeft3);
						GUI.Label (gunLeftD,"AK47 Rifle",gunLeftD3);
						// "Gun3Locking" equal to 1 means bought, and then no buy button is drawn.
						// Any other value, including a missing key, shows the price.
						if(PlayerPrefs.GetInt ("Gun3Locking")==1)
						{
						}
						else
						{
							// GUI.Button is evaluated first, so the button is always drawn. The
							// cash check runs only on a click and needs strictly more than the
							// price: with TotalCash 3500 nothing happens, and with 3501 the gun
							// unlocks and 1 is left.
							if(GUI.Button (buyButtonR," Buy\n 3500", buyButtonStyle)  && PlayerPrefs.GetInt ("TotalCash") > 3500)
							{
								// The lock is set before the deduction, and the deduction reads
								// TotalCash again. After this click the button disappears on the
								// next pass because the key is now 1.
								PlayerPrefs.SetInt ("Gun3Locking", 1);
								PlayerPrefs.SetInt("TotalCash",PlayerPrefs.GetInt("TotalCash") - 3500);
							}
						}
						damageTextR.width = 70;
						accuracyTextR.width = 90;
						rangeTextR.width = 60;
						fireRateTextR.width = 120;
						reloadSpeedTextR.width = 130;
					}
					else if(gunNo == 3)
					{
						GUI.DrawTexture (gunLeft,gunLeft4);
						GUI.Label (gunLeftD,"M16 Rifle",gunLeftD4);
						if(PlayerPrefs.GetInt ("Gun4Locking")==1)
						{
						}
						else
						{
							// Gun 4 follows the same rule. For example, TotalCash 6000 becomes
							// 1000 after a click, while 5000 exactly is not enough.
							if(GUI.Button (buyButtonR," Buy\n 5000", buyButtonStyle) && PlayerPrefs.GetInt ("TotalCash") > 5000)
							{
								PlayerPrefs.SetInt ("Gun4Locking", 1);
								PlayerPrefs.SetInt("TotalCash",PlayerPrefs.GetInt("TotalCash") - 5000);
							}
						}
						damageTextR.width = 140;
						accuracyTextR.width = 180;
						rangeTextR.width = 200;
						fireRateTextR.width = 170;
						reloadSpeedTextR.width = 180;
					}
					else if(gunNo == 4)
					{
						GUI.DrawTexture (gunLeft,gunLeft5);
						GUI.Label (gunLeftD,"MK11 Rifle",gunLeftD5);
						if(PlayerPrefs.GetInt ("Gun5Locking")==1)
						{
						}
						else
						{
							if(GUI.Button (buyButtonR," Buy\n 7000", buyButtonStyle) && PlayerPrefs.GetInt ("TotalCash") > 7000)
							{
								PlayerPrefs.SetInt ("Gun5Locking", 1);
								PlayerPrefs.SetInt("TotalCash",PlayerPrefs.GetInt("TotalCash") - 7000);
							}
						}
						damageTextR.width = 180;
						accuracyTextR.width = 250;
						rangeTextR.width = 300;
						fireRateTextR.width = 30;
						reloadSpeedTextR.width = 100;
					}
					// The active tab button is enlarged to 130x70 and the others are restored to
					// 100x50. These sizes are written into the shared Rect fields, so they stay in
					// place between passes.
					gunR.width = 130;
					gunR.height = 70;
				}
				else
				{
					gunR.width = 100;
					gunR.height = 50;
				}

				//Same as gun show but Armor texture
				if(armorEnlarge)
				{
					// Armor tab, with the same arrow navigation and clamping as the Guns tab but
					// without stat bars.
					if(armorNo > 0)
					{
						if(GUI.Button (upButtonR, "", upButton))
						{
							armorNo --;
						}
					}
					if(armorNo < 4)
					{
						if(GUI.Button (downButtonR, "", downButton))
						{
							armorNo ++;
						}
					}
					if(armorNo < 0 )
					{
						armorNo = 0;
					}
					if(armorNo > 4 )
					{
						armorNo = 4;
					}

					// Armor 1 is always available and has no buy button.
					if(armorNo == 0)
					{
						GUI.DrawTexture (armorLeftR,armorLeft1);
						GUI.Label (armorRightR,"Armor 1",armorRightStyle1);
					}
					else if(armorNo == 1)
					{
						GUI.DrawTexture (armorLeftR,armorLeft2);
						GUI.Label (armorRightR,"Armor 2",armorRightStyle2);
						if(PlayerPrefs.GetInt ("Armor2Locking")==1)
						{
						}
						else
						{
							// Armor purchases follow the same rule as guns: the click needs more
							// cash than the price, and the "ArmorNLocking" key set to 1 marks the
							// item owned.
							if(GUI.Button (buyButtonR," Buy\n 1000", buyButtonStyle) && PlayerPrefs.GetInt ("TotalCash") > 1000)
							{
								PlayerPrefs.SetInt ("Armor2Locking", 1);
								PlayerPrefs.SetInt("TotalCash",PlayerPrefs.GetInt("TotalCash") - 1000);
							}
						}
					}
					else if(armorNo == 2)
					{
						GUI.DrawTexture (armorLeftR,armorLeft3);
						GUI.Label (armorRightR,"Armor 3",armorRightStyle3);
						if(PlayerPrefs.GetInt ("Armor3Locking")==1)
						{
						}
						else
						{
							if(GUI.Button (buyButtonR," Buy\n 1200", buyButtonStyle) && PlayerPrefs.GetInt ("TotalCash") > 1200)
							{
								PlayerPrefs.SetInt ("Armor3Locking", 1);
								PlayerPrefs.SetInt("TotalCash",PlayerPrefs.GetInt("TotalCash") - 1200);
							}
						}
					}
					else if(armorNo == 3)
					{
						GUI.DrawTexture (armorLeftR,armorLeft4);
						GUI.Label (armorRightR,"Armor 4",armorRightStyle4);
						if(PlayerPrefs.GetInt ("Armor4Locking")==1)
						{
						}
						else
						{
							if(GUI.Button (buyButtonR," Buy\n 1800", buyButtonStyle) && PlayerPrefs.GetInt ("TotalCash") > 1800)
							{
								PlayerPrefs.SetInt ("Armor4Locking", 1);
								PlayerPrefs.SetInt("TotalCash",PlayerPrefs.GetInt("TotalCash") - 1800);
							}
						}
					}
					else if(armorNo == 4)
					{
						GUI.DrawTexture (armorLeftR,armorLeft5);
						GUI.Label (armorRightR,"Armor 5",armorRightStyle5);
						if(PlayerPrefs.GetInt ("Armor5Locking")==1)
						{
						}
						else
						{
							if(GUI.Button (buyButtonR," Buy\n 2200", buyButtonStyle) && PlayerPrefs.GetInt ("TotalCash") > 2200)
							{
								PlayerPrefs.SetInt ("Armor5Locking", 1);
								PlayerPrefs.SetInt("TotalCash",PlayerPrefs.GetInt("TotalCash") - 2200);
							}
						}
					}
					armorR.width = 130;
					armorR.height = 70;
				}
				else
				{
					armorR.width = 100;
					armorR.height = 50;
				}

				//Same as gun show but helmet texture
				if(helmetsEnlarge)
				{
					// Helmets tab, with the same navigation pattern driven by helmetNo.
					if(helmetNo > 0)
					{
						if(GUI.Button (upButtonR, "", upButton))
						{
							helmetNo --;
						}
					}
					if(helmetNo < 4)
					{
						if(GUI.Button (downButtonR, "", downButton))
						{
							helmetNo ++;
						}
					}
					if(helmetNo < 0 )
					{
						helmetNo = 0;
					}
					if(helmetNo > 4 )
					{
						helmetNo = 4;
					}
					// Helmet 1 is always available and has no buy button.
					if(helmetNo == 0)
					{
						GUI.DrawTexture (helmetLeftR,helmetLeft1);
						GUI.Label (helmetRightR,"Helmet 1",helmetRight1);
					}
					else if(helmetNo == 1)
					{
						GUI.DrawTexture (helmetLeftR,helmetLeft2);
						GUI.Label (helmetRightR,"Helmet 2",helmetRight2);
						if(PlayerPrefs.GetInt ("Helmet2Locking")==1)
						{
						}
						else
						{
							// Helmet purchases follow the same strictly-greater cash rule. For
							// example, TotalCash 1200 minus 1100 leaves 100 with Helmet2Locking
							// set to 1.
							if(GUI.Button (buyButtonR," Buy\n 1100", buyButtonStyle) && PlayerPrefs.GetInt ("TotalCash") > 1100)
							{
								PlayerPrefs.SetInt ("Helmet2Locking", 1);
								PlayerPrefs.SetInt("TotalCash",PlayerPrefs.GetInt("TotalCash") - 1100);
							}
						}
					}
					else if(helmetNo == 2)
					{
						GUI.DrawTexture (helmetLeftR,helmetLeft3);
						GUI.Label (helmetRightR,"Helmet 3",helmetRight3);
						if(PlayerPrefs.GetInt ("Helmet3Locking")==1)
						{
						}
						else
						{
							if(GUI.Button (buyButtonR," Buy\n 1500", buyButtonStyle) && PlayerPrefs.GetInt ("TotalCash") > 1500)
							{
								PlayerPrefs.SetInt ("Helmet3Locking", 1);
								PlayerPrefs.SetInt("TotalCash",PlayerPrefs.GetInt("TotalCash") - 1500);
							}
						}
					}
					else if(helmetNo == 3)
					{
						GUI.DrawTexture (helmetLeftR,helmetLeft4);
						GUI.Label (helmetRightR,"Helmet 4",helmetRight4);
						if(PlayerPrefs.GetInt ("Helmet4Locking")==1)
						{
						}
						else
						{
							if(GUI.Button (buyButtonR," Buy\n 1800", buyButtonStyle) && PlayerPrefs.GetInt ("TotalCash") > 1800)
							{
								PlayerPrefs.SetInt ("Helmet4Locking", 1);
								PlayerPrefs.SetInt("TotalCash",PlayerPrefs.GetInt("TotalCash") - 1800);
							}
						}
					}
					else if(helmetNo == 4)
					{
						GUI.DrawTexture (helmetLeftR,helmetLeft5);
						GUI.Label (helmetRightR,"Helmet 5",helmetRight5);
						if(PlayerPrefs.GetInt ("Helmet5Locking")==1)
						{
						}
						else
						{
							if(GUI.Button (buyButtonR," Buy\n 2500", buyButtonStyle) && PlayerPrefs.GetInt ("TotalCash") > 2500)
							{
								PlayerPrefs.SetInt ("Helmet5Locking", 1);
								PlayerPrefs.SetInt("TotalCash",PlayerPrefs.GetInt("TotalCash") - 2500);
							}
						}
					}
					helmetR.width = 130;
					helmetR.height = 70;
				}
				else
				{
					helmetR.width = 100;
					helmetR.height = 50;
				}
			}
			//Showing Equip Window
			if(isShowEquip && !isShowQuit)
			{
				GUI.DrawTexture (storeTextureR,storeTexture);
				GUI.DrawTexture (toolsWindowR, toolsWindow);
				GUI.Label(equipedWindowR,"Equiped",equipedWindowStyle);
				// "EquipedWeapon1" equal to 1 means slot 1 is confirmed and shows its gun's
				// picture. Equal to 0 means the slot is open for a new choice.
				if(PlayerPrefs.GetInt("EquipedWeapon1")==1)
				{
					// Scans the one-hot keys in order and copies the matching gun picture into
					// gun1Style. The first key found at 1 wins, and if none is 1 the style keeps
					// whatever background it already had.
					if(PlayerPrefs.GetInt("Weapon1Equiped1")==1)
					{
						gun1Style.normal.background = gunLeftD1.normal.background;
					}
					else if(PlayerPrefs.GetInt("Weapon1Equiped2")==1)
					{
						gun1Style.normal.background = gunLeftD2.normal.background;
					}
					else if(PlayerPrefs.GetInt("Weapon1Equiped3")==1)
					{
						gun1Style.normal.background = gunLeftD3.normal.background;
					}
					else if(PlayerPrefs.GetInt("Weapon1Equiped4")==1)
					{
						gun1Style.normal.background = gunLeftD4.normal.background;
					}
					else if(PlayerPrefs.GetInt("Weapon1Equiped5")==1)
					{
						gun1Style.normal.background = gunLeftD5.normal.background;
					}
					// Clicking the filled slot opens its picker and clears the confirm flag. The
					// picker's contents only draw while that flag is 0.
					if(GUI.Button(gun1R,"Select Weapon 1",gun1Style))
					{
						isShowAllWeapons1 = true;
						isShowAllWeapons2 = false;
						PlayerPrefs.SetInt ("EquipedWeapon1", 0);
					}
				}
				else
				{
					// While the slot is unconfirmed, this button confirms it again without
					// changing the stored gun and closes the picker.
					if(GUI.Button(gun1R2,"Select Weapon 1",gun1Style2))
					{
						PlayerPrefs.SetInt ("EquipedWeapon1", 1);
						isShowAllWeapons1 = false;
					}
				}
				// Slot 2 mirrors slot 1 using the "Weapon2Equiped" keys and gun2Style. Opening its
				// picker closes slot 1's picker.
				if(PlayerPrefs.GetInt("EquipedWeapon2")==1)
				{
					if(PlayerPrefs.GetInt("Weapon2Equiped1")==1)
					{
						gun2Style.normal.background = gunLeftD1.normal.background;
					}
					else if(PlayerPrefs.GetInt("Weapon2Equiped2")==1)
					{
						gun2Style.normal.background = gunLeftD2.normal.background;
					}
					else if(PlayerPrefs.GetInt("Weapon2Equiped3")==1)
					{
						gun2Style.normal.background = gunLeftD3.normal.background;
					}
					else if(PlayerPrefs.GetInt("Weapon2Equiped4")==1)
					{
						gun2Style.normal.background = gunLeftD4.normal.background;
					}
					else if(PlayerPrefs.GetInt("Weapon2Equiped5")==1)
					{
						gun2Style.normal.background = gunLeftD5.normal.background;
					}
					if(GUI.Button(gun2R,"Select Weapon 1",gun2Style))
					{
						isShowAllWeapons2 = true;
						isShowAllWeapons1 = false;
						PlayerPrefs.SetInt ("EquipedWeapon2", 0);
					}
				}
				else
				{
					if(GUI.Button(gun2R2,"Select Weapon 1",gun2Style2))
					{
						PlayerPrefs.SetInt ("EquipedWeapon2", 1);
						isShowAllWeapons2 = false;
					}
				}
				//For HelmetEquiped
				if(PlayerPrefs.GetInt("EquipedHelmet")==1)
				{
					if(PlayerPrefs.GetInt("Helmet1Equiped")==1)
					{
						helmetEquiped.normal.background = helmetRight1.normal.background;
					}
					else if(PlayerPrefs.GetInt("Helmet2Equiped")==1)
					{
						helmetEquiped.normal.background = helmetRight2.normal.background;
					}
					else if(PlayerPrefs.GetInt("Helmet3Equiped")==1)
					{
						helmetEquiped.normal.background = helmetRight3.normal.background;
					}
					else if(PlayerPrefs.GetInt("Helmet4Equiped")==1)
					{
						helmetEquiped.normal.background = helmetRight4.normal.background;
					}
					else if(PlayerPrefs.GetInt("Helmet5Equiped")==1)
					{
						helmetEquiped.normal.background = helmetRight5.normal.background;
					}
					if(GUI.Button(helmetEquipedR,"Select Helmet",helmetEquiped))
					{
						// Closes both gun pickers. The armor picker flag is left as it is, but the
						// helmet picker still takes its place because it comes earlier in the
						// else-if chain below.
						isShowEquipedHelmet = true;
						isShowAllWeapons1 = false;
						isShowAllWeapons2 = false;
						PlayerPrefs.SetInt ("EquipedHelmet", 0);
					}
				}
				else
				{
					if(GUI.Button(helmetEquipedR1,"Select Helmet",helmetEquiped1))
					{
						PlayerPrefs.SetInt ("EquipedHelmet", 1);
						isShowEquipedHelmet = false;
					}
				}
				//For ArmorEquiped
				if(PlayerPrefs.GetInt("EquipedArmor")==1)
				{
					if(PlayerPrefs.GetInt("Armor1Equiped")==1)
					{
						showArmorEquiped.normal.background = armorRightStyle1.normal.background;
					}
					else if(PlayerPrefs.GetInt("Armor2Equiped")==1)
					{
						showArmorEquiped.normal.background = armorRightStyle2.normal.background;
					}
					else if(PlayerPrefs.GetInt("Armor3Equiped")==1)
					{
						showArmorEquiped.normal.background = armorRightStyle3.normal.background;
					}
					else if(PlayerPrefs.GetInt("Armor4Equiped")==1)
					{
						showArmorEquiped.normal.background = armorRightStyle4.normal.background;
					}
					else if(PlayerPrefs.GetInt("Armor5Equiped")==1)
					{
						showArmorEquiped.normal.background = armorRightStyle5.normal.background;
					}
					if(GUI.Button(showArmorEquipedR,"Select Helmet",showArmorEquiped))
					{
						// Closes the helmet and gun pickers so that only the armor picker remains.
						isShowArmorInEquiped = true;
						isShowEquipedHelmet = false;
						isShowAllWeapons1 = false;
						isShowAllWeapons2 = false;
						PlayerPrefs.SetInt ("EquipedArmor", 0);
					}
				}
				else
				{
					if(GUI.Button(showArmorEquipedR,"Select Helmet",showArmorEquiped1))
					{
						PlayerPrefs.SetInt ("EquipedArmor", 1);
						isShowArmorInEquiped = false;
					}
				}

				//This is Main Gun Equip Button
				if(isShowAllWeapons1)
				{
					// The picker clamps its index before drawing, because showWeaponsInEquiped can
					// hold any value from the shared field.
					if(showWeaponsInEquiped < 0)
					{
						showWeaponsInEquiped = 0;
					}
					if(showWeaponsInEquiped > 4 )
					{
						showWeaponsInEquiped = 4;
					}
					// Picker contents appear only while the slot is unconfirmed. After a choice
					// sets "EquipedWeapon1" back to 1, the picker stays flagged open but draws
					// nothing.
					if(PlayerPrefs.GetInt("EquipedWeapon1")==0)
					{
						if(showWeaponsInEquiped > 0)
						{
							if(GUI.Button (upButtonR, "", upButton))
							{
								showWeaponsInEquiped --;
							}
						}
						if(showWeaponsInEquiped < 4)
						{
							if(GUI.Button (downButtonR, "", downButton))
							{
								showWeaponsInEquiped ++;
							}
						}
						// Gun 0 needs no ownership check.
						if(showWeaponsInEquiped == 0)
						{
							if(GUI.Button (showWeaponsInEquipedR, "", gun1EquipedStyle))
							{
								// Writes a one-hot choice: 1 for the picked gun and 2 for the
								// rest. It then confirms the slot, so the slot shows the new
								// picture on the next pass.
								PlayerPrefs.SetInt("Weapon1Equiped1",1);
								PlayerPrefs.SetInt("Weapon1Equiped2",2);
								PlayerPrefs.SetInt("Weapon1Equiped3",2);
								PlayerPrefs.SetInt("Weapon1Equiped4",2);
								PlayerPrefs.SetInt("Weapon1Equiped5",2);
								PlayerPrefs.SetInt("EquipedWeapon1",1);
							}
						}
						if(showWeaponsInEquiped == 1)
						{
							// Ownership gate. An unowned gun is shown as the locked texture, which
							// cannot be clicked.
							if(PlayerPrefs.GetInt("Gun2Locking") == 1)
							{
								if(GUI.Button (showWeaponsInEquipedR, "", gun2EquipedStyle))
								{
									Debug.Log("weapon 2 ");
									PlayerPrefs.SetInt("Weapon1Equiped1",2);
									PlayerPrefs.SetInt("Weapon1Equiped2",1);
									PlayerPrefs.SetInt("Weapon1Equiped3",2);
									PlayerPrefs.SetInt("Weapon1Equiped4",2);
									PlayerPrefs.SetInt("Weapon1Equiped5",2);
									PlayerPrefs.SetInt("EquipedWeapon1",1);
								}
							}
							else
							{
								GUI.DrawTexture(showWeaponsInEquipedR, weaponLockedInEquiped);
							}
						}
						if(showWeaponsInEquiped == 2)
						{
							if(PlayerPrefs.GetInt("Gun3Locking") == 1)
							{
								if(GUI.Button (showWeaponsInEquipedR, "", gun3EquipedStyle))
								{
									PlayerPrefs.SetInt("Weapon1Equiped1",2);
									PlayerPrefs.SetInt("Weapon1Equiped2",2);
									PlayerPrefs.SetInt("Weapon1Equiped3",1);
									PlayerPrefs.SetInt("Weapon1Equiped4",2);
									PlayerPrefs.SetInt("Weapon1Equiped5",2);
									PlayerPrefs.SetInt("EquipedWeapon1",1);
								}
							}
							else
							{
								GUI.DrawTexture(showWeaponsInEquipedR, weaponLockedInEquiped);
							}
						}
						if(showWeaponsInEquiped == 3)
						{
							if(PlayerPrefs.GetInt("Gun4Locking") == 1)
							{
								if(GUI.Button (showWeaponsInEquipedR, "", gun4EquipedStyle))
								{
									PlayerPrefs.SetInt("Weapon1Equiped1",2);
									PlayerPrefs.SetInt("Weapon1Equiped2",2);
									PlayerPrefs.SetInt("Weapon1Equiped3",2);
									PlayerPrefs.SetInt("Weapon1Equiped4",1);
									PlayerPrefs.SetInt("Weapon1Equiped5",2);
									PlayerPrefs.SetInt("EquipedWeapon1",1);
								}
							}
							else
							{
								GUI.DrawTexture(showWeaponsInEquipedR, weaponLockedInEquiped);
							}
						}
						if(showWeaponsInEquiped == 4)
						{
							if(PlayerPrefs.GetInt("Gun5Locking") == 1)
							{
								if(GUI.Button (showWeaponsInEquipedR, "", gun5EquipedStyle))
								{
									PlayerPrefs.SetInt("Weapon1Equiped1",2);
									PlayerPrefs.SetInt("Weapon1Equiped2",2);
									PlayerPrefs.SetInt("Weapon1Equiped3",2);
									PlayerPrefs.SetInt("Weapon1Equiped4",2);
									PlayerPrefs.SetInt("Weapon1Equiped5",1);
									PlayerPrefs.SetInt("EquipedWeapon1",1);
								}
							}
							else
							{
								GUI.DrawTexture(showWeaponsInEquipedR, weaponLockedInEquiped);
							}
						}
					}
				}
				else if(isShowAllWeapons2)
				{
					if(showWeaponsInEquiped < 0)
					{
						showWeaponsInEquiped = 0;
					}
					if(showWeaponsInEquiped > 4 )
					{
						showWeaponsInEquiped = 4;
					}
					if(PlayerPrefs.GetInt("EquipedWeapon2")==0)
					{
						if(showWeaponsInEquiped > 0)
						{
							if(GUI.Button (upButtonR, "", upButton))
							{
								showWeaponsInEquiped --;
							}
						}
						if(showWeaponsInEquiped < 4)
						{
							if(GUI.Button (downButtonR, "", downButton))
							{
								showWeaponsInEquiped ++;
							}
						}
						if(showWeaponsInEquiped == 0)
						{
							if(GUI.Button (showWeaponsInEquipedR, "", gun1EquipedStyle))
							{
								PlayerPrefs.SetInt("Weapon2Equiped1",1);
								PlayerPrefs.SetInt("Weapon2Equiped2",2);
								PlayerPrefs.SetInt("Weapon2Equiped3",2);
								PlayerPrefs.SetInt("Weapon2Equiped4",2);
								PlayerPrefs.SetInt("Weapon2Equiped5",2);
								PlayerPrefs.SetInt("EquipedWeapon2",1);
							}
						}
						if(showWeaponsInEquiped == 1)
						{
							if(PlayerPrefs.GetInt("Gun2Locking") == 1)
							{
								if(GUI.Button (showWeaponsInEquipedR, "", gun2EquipedStyle))
								{
									PlayerPrefs.SetInt("Weapon2Equiped1",2);
									PlayerPrefs.SetInt("Weapon2Equiped2",1);
									PlayerPrefs.SetInt("Weapon2Equiped3",2);
									PlayerPrefs.SetInt("Weapon2Equiped4",2);
									PlayerPrefs.SetInt("Weapon2Equiped5",2);
									PlayerPrefs.SetInt("EquipedWeapon2",1);
								}
							}
							else
							{
								GUI.DrawTexture(showWeaponsInEquipedR, weaponLockedInEquiped);
							}
						}
						if(showWeaponsInEquiped == 2)
						{
							if(PlayerPrefs.GetInt("Gun3Locking") == 1)
							{
								if(GUI.Button (showWeaponsInEquipedR, "", gun3EquipedStyle))
								{
									PlayerPrefs.SetInt("Weapon2Equiped1",2);
									PlayerPrefs.SetInt("Weapon2Equiped2",2);
									PlayerPrefs.SetInt("Weapon2Equiped3",1);
									PlayerPrefs.SetInt("Weapon2Equiped4",2);
									PlayerPrefs.SetInt("Weapon2Equiped5",2);
									PlayerPrefs.SetInt("EquipedWeapon2",1);
								}
							}
							else
							{
								GUI.DrawTexture(showWeaponsInEquipedR, weaponLockedInEquiped);
							}
						}
						if(showWeaponsInEquiped == 3)
						{
							if(PlayerPrefs.GetInt("Gun4Locking") == 1)
							{
								if(GUI.Button (showWeaponsInEquipedR, "", gun4EquipedStyle))
								{
									PlayerPrefs.SetInt("Weapon2Equiped1",2);
									PlayerPrefs.SetInt("Weapon2Equiped2",2);
									PlayerPrefs.SetInt("Weapon2Equiped3",2);
									PlayerPrefs.SetInt("Weapon2Equiped4",1);
									PlayerPrefs.SetInt("Weapon2Equiped5",2);
									PlayerPrefs.SetInt("EquipedWeapon2",1);
								}
							}
							else
							{
								GUI.DrawTexture(showWeaponsInEquipedR, weaponLockedInEquiped);
							}
						}
						if(showWeaponsInEquiped == 4)
						{
							if(PlayerPrefs.GetInt("Gun5Locking") == 1)
							{
								if(GUI.Button (showWeaponsInEquipedR, "", gun5EquipedStyle))
								{
									PlayerPrefs.SetInt("Weapon2Equiped1",2);
									PlayerPrefs.SetInt("Weapon2Equiped2",2);
									PlayerPrefs.SetInt("Weapon2Equiped3",2);
									PlayerPrefs.SetInt("Weapon2Equiped4",2);
									PlayerPrefs.SetInt("Weapon2Equiped5",1);
									PlayerPrefs.SetInt("EquipedWeapon2",1);
								}
							}
							else
							{
								GUI.DrawTexture(showWeaponsInEquipedR, weaponLockedInEquiped);
							}
						}
					}
				}
				else if(isShowEquipedHelmet)
				{
					if(showHelmetInEquiped < 0)
					{
						showHelmetInEquiped = 0;
					}
					if(showHelmetInEquiped > 4 )
					{
						showHelmetInEquiped = 4;
					}
					if(PlayerPrefs.GetInt("EquipedHelmet")==0)
					{
						if(showHelmetInEquiped > 0)
						{
							if(GUI.Button (upButtonR, "", upButton))
							{
								showHelmetInEquiped --;
							}
						}
						if(showHelmetInEquiped < 4)
						{
							if(GUI.Button (downButtonR, "", downButton))
							{
								showHelmetInEquiped ++;
							}
						}
						if(showHelmetInEquiped == 0)
						{
							// A choice writes the one-hot "HelmetNEquiped" keys and confirms the
							// slot, just as the gun pickers do.
							if(GUI.Button (showHelmetInEquipedR, "", helmet1EquipedStyle))
							{
								PlayerPrefs.SetInt("Helmet1Equiped",1);
								PlayerPrefs.SetInt("Helmet2Equiped",2);
								PlayerPrefs.SetInt("Helmet3Equiped",2);
								PlayerPrefs.SetInt("Helmet4Equiped",2);
								PlayerPrefs.SetInt("Helmet5Equiped",2);
								PlayerPrefs.SetInt("EquipedHelmet",1);
							}
						}
						if(showHelmetInEquiped == 1)
						{
							if(PlayerPrefs.GetInt("Helmet2Locking") == 1)
							{
								if(GUI.Button (showHelmetInEquipedR, "", helmet2EquipedStyle))
								{
									PlayerPrefs.SetInt("Helmet1Equiped",2);
									PlayerPrefs.SetInt("Helmet2Equiped",1);
									PlayerPrefs.SetInt("Helmet3Equiped",2);
									PlayerPrefs.SetInt("Helmet4Equiped",2);
									PlayerPrefs.SetInt("Helmet5Equiped",2);
									PlayerPrefs.SetInt("EquipedHelmet",1);
								}
							}
							else
							{
								GUI.DrawTexture(showHelmetInEquipedR, helmetLockedInEquiped);
							}
						}
						if(showHelmetInEquiped == 2)
						{
							if(PlayerPrefs.GetInt("Helmet3Locking") == 1)
							{
								if(GUI.Button (showHelmetInEquipedR, "", helmet3EquipedStyle))
								{
									PlayerPrefs.SetInt("Helmet1Equiped",2);
									PlayerPrefs.SetInt("Helmet2Equiped",2);
									PlayerPrefs.SetInt("Helmet3Equiped",1);
									PlayerPrefs.SetInt("Helmet4Equiped",2);
									PlayerPrefs.SetInt("Helmet5Equiped",2);
									PlayerPrefs.SetInt("EquipedHelmet",1);
								}
							}
							else
							{
								GUI.DrawTexture(showHelmetInEquipedR, helmetLockedInEquiped);
							}
						}
						if(showHelmetInEquiped == 3)
						{
							if(PlayerPrefs.GetInt("Helmet4Locking") == 1)
							{
								if(GUI.Button (showHelmetInEquipedR, "", helmet4EquipedStyle))
								{
									PlayerPrefs.SetInt("Helmet1Equiped",2);
									PlayerPrefs.SetInt("Helmet2Equiped",2);
									PlayerPrefs.SetInt("Helmet3Equiped",2);
									PlayerPrefs.SetInt("Helmet4Equiped",1);
									PlayerPrefs.SetInt("Helmet5Equiped",2);
									PlayerPrefs.SetInt("EquipedHelmet",1);
								}
							}
							else
							{
								GUI.DrawTexture(showHelmetInEquipedR, helmetLockedInEquiped);
							}
						}
						if(showHelmetInEquiped == 4)
						{
							if(PlayerPrefs.GetInt("Helmet5Locking") == 1)
							{
								if(GUI.Button (showHelmetInEquipedR, "", helmet5EquipedStyle))
								{
									PlayerPrefs.SetInt("Helmet1Equiped",2);
									PlayerPrefs.SetInt("Helmet2Equiped",2);
									PlayerPrefs.SetInt("Helmet3Equiped",2);
									PlayerPrefs.SetInt("Helmet4Equiped",2);
									PlayerPrefs.SetInt("Helmet5Equiped",1);
									PlayerPrefs.SetInt("EquipedHelmet",1);
								}
							}
							else
							{
								GUI.DrawTexture(showHelmetInEquipedR, helmetLockedInEquiped);
							}
						}
					}
				}
				else if(isShowArmorInEquiped)
				{
					if(showArmorInEquiped < 0)
					{
						showArmorInEquiped = 0;
					}
					if(showArmorInEquiped > 4 )
					{
						showArmorInEquiped = 4;
					}
					if(PlayerPrefs.GetInt("EquipedArmor")==0)
					{
						if(showArmorInEquiped > 0)
						{
							if(GUI.Button (upButtonR, "", upButton))
							{
								showArmorInEquiped --;
							}
						}
						if(showArmorInEquiped < 4)
						{
							if(GUI.Button (downButtonR, "", downButton))
							{
								showArmorInEquiped ++;
							}
						}
						if(showArmorInEquiped == 0)
						{
							// A choice writes the one-hot "ArmorNEquiped" keys and sets
							// "EquipedArmor" back to 1.
							if(GUI.Button (showArmorInEquipedR, "", armor1EquipedStyle))
							{
								PlayerPrefs.SetInt("Armor1Equiped",1);
								PlayerPrefs.SetInt("Armor2Equiped",2);
								PlayerPrefs.SetInt("Armor3Equiped",2);
								PlayerPrefs.SetInt("Armor4Equiped",2);
								PlayerPrefs.SetInt("Armor5Equiped",2);
								PlayerPrefs.SetInt("EquipedArmor",1);
							}
						}
						if(showArmorInEquiped == 1)
						{
							if(PlayerPrefs.GetInt("Armor2Locking") == 1)
							{
								if(GUI.Button (showArmorInEquipedR, "", armor2EquipedStyle))
								{
									PlayerPrefs.SetInt("Armor1Equiped",2);
									PlayerPrefs.SetInt("Armor2Equiped",1);
									PlayerPrefs.SetInt("Armor3Equiped",2);
									PlayerPrefs.SetInt("Armor4Equiped",2);
									PlayerPrefs.SetInt("Armor5Equiped",2);
									PlayerPrefs.SetInt("EquipedArmor",1);
								}
							}
							else
							{
								GUI.DrawTexture(showArmorInEquipedR, armorLockedInEquiped);
							}
						}
						if(showArmorInEquiped == 2)
						{
							if(PlayerPrefs.GetInt("Armor3Locking") == 1)
							{
								if(GUI.Button (showArmorInEquipedR, "", armor3EquipedStyle))
								{
									PlayerPrefs.SetInt("Armor1Equiped",2);
									PlayerPrefs.SetInt("Armor2Equiped",2);
									PlayerPrefs.SetInt("Armor3Equiped",1);
									PlayerPrefs.SetInt("Armor4Equiped",2);
									PlayerPrefs.SetInt("Armor5Equiped",2);
									PlayerPrefs.SetInt("EquipedArmor",1);
								}
							}
							else
							{
								GUI.DrawTexture(showArmorInEquipedR, armorLockedInEquiped);
							}
						}
						if(showArmorInEquiped == 3)
						{
							if(PlayerPrefs.GetInt("Armor4Locking") == 1)
							{
								if(GUI.Button (showArmorInEquipedR, "", armor4EquipedStyle))
								{
									PlayerPrefs.SetInt("Armor1Equiped",2);
									PlayerPrefs.SetInt("Armor2Equiped",2);
									PlayerPrefs.SetInt("Armor3Equiped",2);
									PlayerPrefs.SetInt("Armor4Equiped",1);
									PlayerPrefs.SetInt("Armor5Equiped",2);
									PlayerPrefs.SetInt("EquipedArmor",1);
								}
							}
							else
							{
								GUI.DrawTexture(showArmorInEquipedR, armorLockedInEquiped);
							}
						}
						if(showArmorInEquiped == 4)
						{
							if(PlayerPrefs.GetInt("Armor5Locking") == 1)
							{
								if(GUI.Button (showArmorInEquipedR, "", armor5EquipedStyle))
								{
									PlayerPrefs.SetInt("Armor1Equiped",2);
									PlayerPrefs.SetInt("Armor2Equiped",2);
									PlayerPrefs.SetInt("Armor3Equiped",2);
									PlayerPrefs.SetInt("Armor4Equiped",2);
									PlayerPrefs.SetInt("Armor5Equiped",1);
									PlayerPrefs.SetInt("EquipedArmor",1);
								}
							}
							else
							{
								GUI.DrawTexture(showArmorInEquipedR, armorLockedInEquiped);
							}
						}
					}
				}


				// Closing the panel leaves the picker flags and any unconfirmed slot state in
				// place. If "EquipedWeapon1" is still 0 at the next Start, slot 1 is reset to its
				// default gun.
				if(GUI.Button (closeR,"X",closeStyle))
				{
					isShowEquip = false;
				}
			}
		}
	}
}
