using UnityEngine;

/// <summary>
/// In-level pause overlay. It needs a PlayerHealth on the same GameObject, because every Update and
/// OnGUI calls GetComponent on it without a null check.
/// </summary>
public class PauseResume : MonoBehaviour
{
	public GUIStyle screenImageText;
	public Rect screenImageR;

	public GUIStyle pauseStyle;	
	public Rect pauseR;				// pause game

	public GUIStyle resumeStyle;						// resume
	public Rect resumeR;

	public GUIStyle mainMenuStyle;						// main menu back
	public Rect mainMenuR;

	public GUIStyle exitStyle;							// exit level
	public Rect exitR;
	public GUIStyle crossButtonStyle;
	public Rect crossButtonRect;

	public GUIStyle restartStyle; 
	public Rect restartR;


	public bool isPause;

	public GameObject cppp;

	public float native_width = 1280;
	public float native_height = 800;

	public bool adBool = true;
	void Start () 
	{
		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZInterstitialAd.Fetch ();
		// Saves the current scene index under "Level" so other screens can reload the level being
		// played.
		PlayerPrefs.SetInt ("Level", Application.loadedLevel);
		isPause = false;
		adBool = true;
	}

	void Update ()
	{
		// pause the game
		if(isPause)
		{
			// adBool lets only one interstitial show per scene load. It is cleared only once an ad
			// is actually available and shown, so the check repeats every paused frame until one
			// is ready.
			if (adBool == true) {
				if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();
					adBool = false;
				}
			}
			// Set every frame while paused, so resuming means clearing isPause. Any other
			// timeScale write is overwritten on the next frame.
			Time.timeScale = 0;
		}
		// resume game
		else if(!isPause && !this.gameObject.GetComponent<PlayerHealth>().isGameOver && !this.gameObject.GetComponent<PlayerHealth>().isLevelCompeleted)
		{
			// Leaves timeScale alone after game over or level complete, so whatever PlayerHealth
			// set then stays in force.
			Time.timeScale = 1;
		}


		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape clears isPause and shows the health bars again, like the Resume button. cppp
			// is left to the quit prompt that PlayerHealth opens on the same key, which restores it.
			this.gameObject.GetComponent<PlayerHealth>().isShowPlayerHealth = false;
			isPause = false;
		}
	}

	void OnGUI ()
	{
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));

		// show pause button only if game is not over
		if(!isPause && !this.gameObject.GetComponent<PlayerHealth>().isGameOver 
		   && !this.gameObject.GetComponent<PlayerHealth>().isLevelCompeleted
		   && !this.gameObject.GetComponent<PlayerHealth>().isShowQuit)
		{
			if(GUI.Button(pauseR, string.Empty, pauseStyle))				// pause game
			{
				this.gameObject.GetComponent<PlayerHealth>().isShowPlayerHealth = true;
				Time.timeScale = 0;
				cppp.SetActive(false);
				isPause = true;
			}
		}

		// show the below buttons only if the game is paused
		if(isPause && !this.gameObject.GetComponent<PlayerHealth>().isGameOver 
		   && !this.gameObject.GetComponent<PlayerHealth>().isLevelCompeleted)
		{
			GUI.Label(screenImageR, "Paused", screenImageText);
			if(GUI.Button(resumeR, "Resume", resumeStyle))					// resume game
			{
				this.gameObject.GetComponent<PlayerHealth>().isShowPlayerHealth = false;
				Time.timeScale = 1;
				cppp.SetActive(true);
				isPause = false;
			}
			if(GUI.Button(mainMenuR, "MainMenu", mainMenuStyle))			// main menu
			{
				this.gameObject.GetComponent<PlayerHealth>().isShowPlayerHealth = false;
				Time.timeScale = 1;
				// timeScale goes back to 1 before loading, because timeScale is global and would
				// otherwise carry over into the next scene.
				Application.LoadLevel(0);
			}
			if(GUI.Button(restartR, "Restart", restartStyle))			// restart level
			{
				this.gameObject.GetComponent<PlayerHealth>().isShowPlayerHealth = false;
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);
			}

			//------------------- cross button
			if(GUI.Button(crossButtonRect, string.Empty, crossButtonStyle))
			{
				cppp.SetActive(true);
				isPause = false;
			}
		}	// end if(isPause)
	}
}
