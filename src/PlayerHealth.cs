/*
 * Runs the in-level HUD and the end-of-mission flow with Unity's immediate-mode GUI. It draws
 * health, helmet and armor bars whose rect widths are the values themselves, counts down the clock
 * on timed scenes, and shows the quit, failed and completed panels. ApplyDamage, called from
 * elsewhere, shrinks the widths; Update clamps them and raises isGameOver, and LateUpdate reads
 * kill counts from the GameMaster component on the same object to start LevelCompleted. OnGUI then
 * acts once on whichever end state is set, saving cash and XP to PlayerPrefs, playing a sound and
 * showing an ad, before pausing the game.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using Heyzap;

public class PlayerHealth : MonoBehaviour
{
    public Texture2D healthBackground;
    public Rect healthR;
	
	public Texture2D healthBarStyle;
	/// <summary>
	/// The width of this rect is the player's health: Start sets it to 460, ApplyDamage subtracts
	/// from it, and a width below zero ends the mission.
	/// </summary>
	public Rect healthBarR;
	
	public Texture2D helmetBarStyle;
	/// <summary>
	/// Helmet durability kept as the rect width, starting at 415; once it is under 3, ApplyDamage
	/// treats the helmet as gone.
	/// </summary>
	public Rect helmetBarR;
	
	public Texture2D armorBarStyle;
	/// <summary>
	/// Armor durability kept as the rect width, starting at 400; ApplyDamage only checks it while
	/// the helmet bar is still 3 or more.
	/// </summary>
	public Rect armorBarR;
	
	//texts
	public GUIStyle healthTextStyle;
	public Rect healthTextR;
	
	public GUIStyle helmetTextStyle;
	public Rect helmetTextR;
	
	public GUIStyle armorTextStyle;
	public Rect armorTextR;
	
	public GUIStyle totalTimeStyle;
	public Rect totalTimeR;
	
	//gameOver
	public bool isGameOver;
	public GUIStyle gameOverBG;
	public Rect gameOverR;
	
	public GUIStyle mainMenuStyle;
	public Rect mainMenuR;
	/// <summary>
	/// mainMenuR1 places the Main Menu button on the failure panel and mainMenuR places it on the
	/// completion panel.
	/// </summary>
	public Rect mainMenuR1;
	
	public GUIStyle restartStyle;
	public Rect restartR;
	
	public GUIStyle nextLevelStyle;
	public Rect nextLevelR;
	/// <summary>
	/// Deactivated whenever the quit panel or an end panel is showing, and reactivated when play
	/// resumes.
	/// </summary>
	public GameObject controlCFPP;
	
	//time
	public float totalTimeForTimeLevels;
	
	//totalCash & XP;
	public int totalCash;
	/// <summary>
	/// Like totalCash, this counts only the current run: enemy scripts add to it, and it is added
	/// onto the saved PlayerPrefs total once when the mission ends.
	/// </summary>
	public int XP;
	
	public GUIStyle totalCashStyle;
	public Rect totalCashR;
	public GUIStyle xpStyle;
	public Rect xpR;
	
	//LevelCompeleted;
	public bool isLevelCompeleted;
	
	/// <summary>
	/// Timer state for timed scenes: it stays 1 until LateUpdate copies the time limit from
	/// GameMaster, then becomes 2, and Update only counts down at 2.
	/// </summary>
	public int abd;
	/// <summary>
	/// One-shot guard for the mission end: it stays 1 until OnGUI has saved the rewards and played
	/// the end sound, then becomes 2, so this happens once whichever end panel shows.
	/// </summary>
	public int abd1;
	
	//quit
	public bool isShowQuit;
	public GUIStyle quitText;
	public Rect quitR;
	public GUIStyle yesStyle;
	public Rect yesR;
	public GUIStyle noStyle;
	public Rect noR;
	
	//showPlayerHealth or not
	public bool isShowPlayerHealth;

    //handling screen resolution for all devices
    float native_Width = 1280;
    /// <summary>
    /// OnGUI lays out every rect against this 1280 by 800 reference and scales it to the real
    /// screen.
    /// </summary>
    float native_Height = 800;


    //ads
    //bool for showing ads only once
    public bool adBool = true;
	
	// Use this for initialization
	void Start ()
	{
        // Both ad services are started here; the Heyzap interstitial fetched now is the one the
        // pause and completion paths show if IsAvailable reports it ready.
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.Fetch();
        // Initialize the Advertisements
        if (!Advertisement.isInitialized)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        }
        abd1 = 1;
        adBool = true;
        totalCash = 0;
        XP = 0;
        abd = 1;
		
		isLevelCompeleted = false;
		
		isGameOver = false;
		// These bar widths are the starting values of health, helmet and armor.
		healthBarR.width = 460;
		helmetBarR.width = 415;
		armorBarR.width = 400;
		
		isShowPlayerHealth = false;
		
		// Throughout this class, scenes 25 to 30 are the timed ones, and their limit comes from
		// the GameMaster component on the same object.
		if (Application.loadedLevel == 25 || Application.loadedLevel == 26 || Application.loadedLevel == 27 ||
		    Application.loadedLevel == 28 || Application.loadedLevel == 29 || Application.loadedLevel == 30)
		{
			totalTimeForTimeLevels = GetComponent<GameMaster>().totalTimeForTimeLevels;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		//for time levels
		if (abd == 2)
		{
			// Counts down in scaled time, so the clock stops while Time.timeScale is 0 on the quit
			// panel.
			totalTimeForTimeLevels = totalTimeForTimeLevels - Time.deltaTime;
			
			if (totalTimeForTimeLevels < 0)
			{
				isGameOver = true;
			}
		}
		
		
		//for hp
		if (healthBarR.width < 0)
		{
			healthBarR.width = 0;
			// A hit with the helmet intact costs 8, so from 460 the 58th such hit drops the width
			// to -4; it is clamped to 0 here and the mission fails.
			isGameOver = true;
		}
		
		// Helmet and armor only clamp at zero; running out of either changes the damage in
		// ApplyDamage but does not end the mission.
		if (helmetBarR.width < 0)
		{
			helmetBarR.width = 0;
		}
		
		if (armorBarR.width <0)
		{
			armorBarR.width = 0;
		}




        if (Input.GetKeyDown(KeyCode.Escape))
        {


            // Escape toggles the quit panel, and closing it this way does the same resume as the
            // No button in OnGUI.
            isShowQuit = !isShowQuit;

           if (!isShowQuit)
           {
               Time.timeScale = 1;
               controlCFPP.SetActive(true);

               // Resetting adBool allows one more interstitial the next time the game is paused.
               adBool = true;


           }

           if  (isShowQuit)
           {
               
               Time.timeScale = 0;
               controlCFPP.SetActive(false);

               // Shows at most one interstitial per pause, and only if Heyzap has one loaded.
               if (adBool && HZInterstitialAd.IsAvailable())
               {

                   HZInterstitialAd.Show();
                   adBool = false;
               }
          }
        }

	}
	
	
	void LateUpdate()
	{
		// Each group of six scenes has its own win rule, checked every frame against the
		// GameMaster counters; completion waits three seconds in LevelCompleted before the panel
		// appears.
		if (Application.loadedLevel == 1 || Application.loadedLevel == 2 || Application.loadedLevel == 3 ||
		    Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 6)
		{
			// Kills + 1 > target holds once every target enemy is down, e.g. 10 of 10.
			if (GetComponent<GameMaster>().totalEnemiesKilled + 1 > GetComponent<GameMaster>().totalEnemiesToKill)
			{
				StartCoroutine(LevelCompleted());
			}

		}else if (Application.loadedLevel == 7 || Application.loadedLevel == 8 || Application.loadedLevel == 9 ||
		    Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12)
		{
			// This group completes three kills early: with a target of 10 it passes once 8 are
			// killed.
			if (GetComponent<GameMaster>().totalEnemiesKilled  > GetComponent<GameMaster>().totalEnemiesToKill - 3)
			{
				StartCoroutine(LevelCompleted());
			}

		}else if (Application.loadedLevel == 13 || Application.loadedLevel == 14 || Application.loadedLevel == 15 ||
		    Application.loadedLevel == 16 || Application.loadedLevel == 17 || Application.loadedLevel == 18)
		{
			if (GetComponent<GameMaster>().totalEnemiesKilled + 1> GetComponent<GameMaster>().totalEnemiesToKill)
			{
				StartCoroutine(LevelCompleted());
			}

		}else if (Application.loadedLevel == 19 || Application.loadedLevel == 20 || Application.loadedLevel == 21 ||
		    Application.loadedLevel == 22 || Application.loadedLevel == 23 || Application.loadedLevel == 24)
		{
			if (GetComponent<GameMaster>().totalEnemiesKilled + 1 > GetComponent<GameMaster>().totalEnemiesToKill)
			{
				StartCoroutine(LevelCompleted());
			}

		}else if (Application.loadedLevel == 25 || Application.loadedLevel == 26 || Application.loadedLevel == 27 ||
		    Application.loadedLevel == 28 || Application.loadedLevel == 29 || Application.loadedLevel == 30)
		{
			// Timed scenes also need time left; once the clock goes below zero, Update has already
			// set isGameOver.
			if (GetComponent<GameMaster>().totalEnemiesKilled + 1 > GetComponent<GameMaster>().totalEnemiesToKill
			    && totalTimeForTimeLevels > 0)
			{
				StartCoroutine(LevelCompleted());
			}

		}
		
		
		
		// Runs once on timed scenes, switching abd to 2 so that Update counts down from the next
		// frame.
		if (abd == 1)
		{
			if (Application.loadedLevel == 25 || Application.loadedLevel == 26 || Application.loadedLevel == 27 ||
			    Application.loadedLevel == 28 || Application.loadedLevel == 29 || Application.loadedLevel == 30)
			{
				abd =2 ;
			totalTimeForTimeLevels = GetComponent<GameMaster>().totalTimeForTimeLevels;
			}
		
		}
	}
	
	void OnGUI()
	{
		
		//handling screen resolution for all devices;

        float rx = Screen.width / native_Width;

        // Example: on a 1920 by 1200 screen, rx and ry are both 1.5, so a rect at x 100 is drawn
        // at 150 pixels.
        float ry = Screen.height / native_Height;

        // Every GUI call below is drawn through this scale matrix, so all rect fields are in
        // reference units.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity,new Vector3(rx,ry, 1));
		if(isShowQuit)
		{
			// The time scale is held at 0 on every GUI pass while the panel is open.
			Time.timeScale = 0;
			GUI.Label(quitR, "Do you want to Quit the Game?", quitText);
			
			if (GUI.Button(yesR,"Yes", yesStyle))
			{
				Application.Quit();
			}
			
			if (GUI.Button(noR, "No", noStyle))
			{
				isShowQuit = false;
				
				Time.timeScale = 1;
				
				controlCFPP.SetActive(true);
				
				adBool = true;
			}
			
		}
		
		
		
		// Only one branch draws: the HUD during play, otherwise failure, otherwise completion; an
		// open quit panel hides the HUD.
		if (!isGameOver && !isLevelCompeleted && !isShowQuit)
		{
			
			
			// The HUD draws only while isShowPlayerHealth is false, which is the value Start sets.
			if (!isShowPlayerHealth)
			{
				
				if (Application.loadedLevel == 25 || Application.loadedLevel == 26 || Application.loadedLevel == 27 ||
				    Application.loadedLevel == 28 || Application.loadedLevel == 29 || Application.loadedLevel == 30)
				{
					GUI.Label(totalTimeR, "Time: " + Mathf.Round(totalTimeForTimeLevels), totalTimeStyle);
				}
		// The bars are drawn before the healthR background texture, so that texture is drawn over
		// them.
		GUI.DrawTexture(healthBarR, healthBarStyle);
		GUI.DrawTexture(helmetBarR, helmetBarStyle);
		GUI.DrawTexture(armorBarR, armorBarStyle);
		GUI.DrawTexture(healthR, healthBackground);
				
				
				
		GUI.Label(healthTextR, "Health", healthTextStyle);
		GUI.Label(helmetTextR, "Helmet", helmetTextStyle);
		GUI.Label(armorTextR, "Armor", armorTextStyle);
			}
			
			
			
		}else
		if (isGameOver)
		{

            if (abd1 == 1)
            {
                abd1 = 2;
                GetComponent<StartSoundPlaying>().MissionFailed();



                // Run earnings are added onto the saved totals; a missing key reads as 0, so the
                // first save holds just this run.
                PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + totalCash);
                PlayerPrefs.SetInt("XP", PlayerPrefs.GetInt("XP") + XP);
                // The failure path uses the Unity Ads video rather than Heyzap, and only when
                // Advertisement.IsReady.
                if (adBool && Advertisement.IsReady())
                {
                    adBool = false;
                    Advertisement.Show();
                }
            }

			
			// Started on every GUI pass while the panel shows; each run freezes time one second
			// after it starts.
			StartCoroutine(wait());
			
			controlCFPP.SetActive(false);
			
			GUI.Label(gameOverR, "Mission Failed", gameOverBG);
			GUI.Label(totalCashR, "Total Cash: " + totalCash, totalCashStyle);
			GUI.Label(xpR, "XP: " + XP, xpStyle);
			
			if(GUI.Button(mainMenuR1, "Main Menu", mainMenuStyle) ) {
				
				Time.timeScale = 1;
				
				// The time scale is restored before loading because it carries into the next
				// scene.
				Application.LoadLevel("Level0");
				
			}
			if(GUI.Button(restartR, "Restart", restartStyle) ) {
				
				Time.timeScale = 1;
				
				Application.LoadLevel(Application.loadedLevel);
				
			}
		}else
			if (isLevelCompeleted)
		{

            if (abd1 == 1)
            {
                abd1 = 2;
                // The same one-shot reward save as on failure, but with the success sound and the
                // Heyzap interstitial.
                GetComponent<StartSoundPlaying>().MissionSuccessFull();
                PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + totalCash);
                PlayerPrefs.SetInt("XP", PlayerPrefs.GetInt("XP") + XP);

                if (adBool && HZInterstitialAd.IsAvailable())
                {

                    HZInterstitialAd.Show();
                    adBool = false;
                }
            }
				// Marks the finished scene in PlayerPrefs under a key named by its group and its
				// position in that group, e.g. scene 14 writes ServiveM2; this write repeats every
				// pass the panel shows.
				if (Application.loadedLevel == 1)
				{
					PlayerPrefs.SetInt("EliminateM1", 1);
				}else
				if (Application.loadedLevel == 2)
				{
					PlayerPrefs.SetInt("EliminateM2", 1);
				}else
					if (Application.loadedLevel == 3)
				{
					PlayerPrefs.SetInt("EliminateM3", 1);
				}else
					if (Application.loadedLevel == 4)
				{
					PlayerPrefs.SetInt("EliminateM4", 1);
				}else
					if (Application.loadedLevel == 5)
				{
					PlayerPrefs.SetInt("EliminateM5", 1);
				}else
					if (Application.loadedLevel == 6)
				{
					PlayerPrefs.SetInt("EliminateM6", 1);
				}else
					if (Application.loadedLevel == 7)
				{
					PlayerPrefs.SetInt("DefendM1", 1);
				}else
					if (Application.loadedLevel == 8)
				{
					PlayerPrefs.SetInt("DefendM2", 1);
				}else
					if (Application.loadedLevel == 9)
				{
					PlayerPrefs.SetInt("DefendM3", 1);
				}else
					if (Application.loadedLevel == 10)
				{
					PlayerPrefs.SetInt("DefendM4", 1);
				}else
					if (Application.loadedLevel == 11)
				{
					PlayerPrefs.SetInt("DefendM5", 1);
				}else
					if (Application.loadedLevel == 12)
				{
					PlayerPrefs.SetInt("DefendM6", 1);
				}else
					if (Application.loadedLevel == 13)
				{
					PlayerPrefs.SetInt("ServiveM1", 1);
				}else
					if (Application.loadedLevel == 14)
				{
					PlayerPrefs.SetInt("ServiveM2", 1);
				}else
					if (Application.loadedLevel == 15)
				{
					PlayerPrefs.SetInt("ServiveM3", 1);
				}else
					if (Application.loadedLevel == 16)
				{
					PlayerPrefs.SetInt("ServiveM4", 1);
				}else
					if (Application.loadedLevel == 17)
				{
					PlayerPrefs.SetInt("ServiveM5", 1);
				}else
					if (Application.loadedLevel == 18)
				{
					PlayerPrefs.SetInt("ServiveM6", 1);
				}else
					if (Application.loadedLevel == 19)
				{
					PlayerPrefs.SetInt("SniperM1", 1);
				}else
					if (Application.loadedLevel == 20)
				{
					PlayerPrefs.SetInt("SniperM2", 1);
				}else
					if (Application.loadedLevel == 21)
				{
					PlayerPrefs.SetInt("SniperM3", 1);
				}else
					if (Application.loadedLevel == 22)
				{
					PlayerPrefs.SetInt("SniperM4", 1);
				}else
					if (Application.loadedLevel == 23)
				{
					PlayerPrefs.SetInt("SniperM5", 1);
				}else
					if (Application.loadedLevel == 24)
				{
					PlayerPrefs.SetInt("SniperM6", 1);
				}else
					if (Application.loadedLevel == 25)
				{
					PlayerPrefs.SetInt("TimeM1", 1);
				}else
					if (Application.loadedLevel == 26)
				{
					PlayerPrefs.SetInt("TimeM2", 1);
				}else
					if (Application.loadedLevel == 27)
				{
					PlayerPrefs.SetInt("TimeM3", 1);
				}else
					if (Application.loadedLevel == 28)
				{
					PlayerPrefs.SetInt("TimeM4", 1);
				}else
					if (Application.loadedLevel == 29)
				{
					PlayerPrefs.SetInt("TimeM5", 1);
				}else
					if (Application.loadedLevel == 30)
				{
					PlayerPrefs.SetInt("TimeM6", 1);
				}
			
			
			
			StartCoroutine(wait());
			
			controlCFPP.SetActive(false);
			
			GUI.Label(gameOverR, "Mission Completed", gameOverBG);
			GUI.Label(totalCashR, "Total Cash: " + totalCash, totalCashStyle);
			GUI.Label(xpR, "XP: " + XP, xpStyle);
			
			if(GUI.Button(mainMenuR, "Main Menu", mainMenuStyle) ) {
				
				Time.timeScale = 1;
				
				Application.LoadLevel("Level0");
				
			}
			if(GUI.Button(restartR, "Restart", restartStyle) ) {
				
				Time.timeScale = 1;
				
				Application.LoadLevel(Application.loadedLevel);
				
			}
			
			// Stores which group of six the finished scene belongs to (1 to 5) under Next, then
			// loads the scene named Next; e.g. scene 20 stores 4.
			if(GUI.Button(nextLevelR, "Next", nextLevelStyle) ) {
				
				Time.timeScale = 1;
				
				if (Application.loadedLevel == 1 || Application.loadedLevel == 2 || Application.loadedLevel == 3 ||
					Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 6)
				{
					PlayerPrefs.SetInt("Next" , 1);
				}else
					if (Application.loadedLevel == 7 || Application.loadedLevel == 8 || Application.loadedLevel == 9 ||
				    Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12)
				{
					PlayerPrefs.SetInt("Next" , 2);
				}else
					if (Application.loadedLevel == 13 || Application.loadedLevel == 14 || Application.loadedLevel == 15 ||
					    Application.loadedLevel == 16 || Application.loadedLevel == 17 || Application.loadedLevel == 18)
				{
					PlayerPrefs.SetInt("Next" , 3);
				}else
					if (Application.loadedLevel == 19 || Application.loadedLevel == 20 || Application.loadedLevel == 21 ||
					    Application.loadedLevel == 22 || Application.loadedLevel == 23 || Application.loadedLevel == 24)
				{
					PlayerPrefs.SetInt("Next" , 4);
				}else
					if (Application.loadedLevel == 25 || Application.loadedLevel == 26 || Application.loadedLevel == 27 ||
					    Application.loadedLevel == 28 || Application.loadedLevel == 29 || Application.loadedLevel == 30)
				{
					PlayerPrefs.SetInt("Next" , 5);
				}
				
				Application.LoadLevel("Next");
				
			}
		}
	}
	
	/// <summary>
	/// Applies one hit. Health loses 8 if the helmet bar is under 3, otherwise 10 if the armor bar
	/// is under 3, otherwise 8. The helmet and armor bars then each lose 15, 12, 9, 6 or 3 for
	/// equipped tier 1 to 5, taking the lowest tier flagged in PlayerPrefs; with none flagged, that
	/// bar is unchanged. Example: with Helmet3Equiped, the helmet bar goes from 415 to 406.
	/// </summary>
	public void ApplyDamage()
	{
		if (helmetBarR.width < 3)
		{
			healthBarR.width -= 8;
		}else
			if (armorBarR.width < 3)
		{
			healthBarR.width -= 10;
		}else
		{
			healthBarR.width -= 8;
		}
		
		if (PlayerPrefs.GetInt("Helmet1Equiped") == 1)
		{
			helmetBarR.width -= 15;
		}else
			if (PlayerPrefs.GetInt("Helmet2Equiped") == 1)
		{
			helmetBarR.width -= 12;
		}else
			if (PlayerPrefs.GetInt("Helmet3Equiped") == 1)
		{
			helmetBarR.width -= 9;
		}else
			if (PlayerPrefs.GetInt("Helmet4Equiped") == 1)
		{
			helmetBarR.width -= 6;
		}else
			if (PlayerPrefs.GetInt("Helmet5Equiped") == 1)
		{
			helmetBarR.width -= 3;
		}
		
		if (PlayerPrefs.GetInt("Armor1Equiped") == 1)
		{
			armorBarR.width -= 15;
		}else
			if (PlayerPrefs.GetInt("Armor2Equiped") == 1)
		{
			armorBarR.width -= 12;
		}else
			if (PlayerPrefs.GetInt("Armor3Equiped") == 1)
		{
			armorBarR.width -= 9;
		}else
			if (PlayerPrefs.GetInt("Armor4Equiped") == 1)
		{
			armorBarR.width -= 6;
		}else
			if (PlayerPrefs.GetInt("Armor5Equiped") == 1)
		{
			armorBarR.width -= 3;
		}
	}
	
	
	
	//coruitine
	
	
	IEnumerator wait()
	{
		// Waits one second in scaled time, then freezes the game so the end panel stays over a
		// paused scene.
		yield return new WaitForSeconds(1);
		
		Time.timeScale = 0;
	}
	
	IEnumerator LevelCompleted()
	{
		// The three-second delay runs in scaled time; starting it again while one is pending only
		// sets the same flag.
		yield return new WaitForSeconds(3);
		
		isLevelCompeleted = true;
	}
}
