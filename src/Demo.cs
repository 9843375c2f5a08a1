using UnityEngine;
using UnityEngine.UI;

// This script provides some basic on-screen controls/information for the starter kit
public class Demo : MonoBehaviour
{
	private bool showControlsWindow; // Determines visibility of Controls window

	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{

	}

	// Called during GUI events
	void OnGUI()
	{
		// Show Controls window when button is pressed
		if(GUI.Button(new Rect(5,5,100,50), "Controls"))
		{
			showControlsWindow = !showControlsWindow; // Toggle Controls window visibility
		}

		// Hide Controls window when escape is pressed
		if(Input.GetKey(KeyCode.Escape))
		{
			// Escape is checked while held, so it keeps the window shut until the key is released.
			showControlsWindow = false;
		}

		// Draw Controls window
		if(showControlsWindow)
		{
			float width = 400; // Width of window
			float height = 250; // Height of window

			// Calculate window coordinates to center it on the screen
			Rect windowRect = new Rect(Screen.width/2 - width/2, Screen.height/2 - height/2, width, height);

			// Draw Controls window and its contents
			windowRect = GUILayout.Window(0, windowRect, ControlsWindow, "Controls");
		}
	}

	// Creates a window containing some simple controls information
	void ControlsWindow(int windowID)
	{
		// Display basic controls information
		GUILayout.Label("Movement:\t\t WASD");
		GUILayout.Label("Aim:\t\t\t\t\t Mouse");
		GUILayout.Label("Fire:\t\t\t\t\t Left Mouse");
		GUILayout.Label("Lock Cursor:\t\t Escape/Middle Mouse");
		GUILayout.Label("Switch Weapon:\t Numbers 1-9 OR Mouse Scrollwheel");
		GUILayout.Label("Reload:\t\t\t\t R");
		GUILayout.Label("Sprint:\t\t\t\t Left Shift");
		GUILayout.Label("Jump:\t\t\t\t Spacebar");

		// Show a close button
		if(GUILayout.Button("Close"))
		{
			// This clears the same flag the Controls button toggles, so the next press reopens the
			// window.
			showControlsWindow = false; // Hide Controls window
		}
	}
}
