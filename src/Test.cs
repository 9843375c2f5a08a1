/*
 * A level-select menu drawn with immediate-mode GUI: thirty buttons in five rows of six, each
 * loading the scene with the same name as its label. The layout is written for a 1280x800 canvas,
 * and GUI.matrix scales it to the real screen. Width and height scale separately, so buttons
 * stretch on other aspect ratios. Start and Update do nothing.
 */
using UnityEngine;

public class Test : MonoBehaviour {
	/// <summary>
	/// The reference resolution that every Rect below is laid out in.
	/// </summary>
	private float native_Width = 1280;
	private float native_Height = 800;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		// Screen.width is an int divided by a float, so this is float division. On a 1920x1080
		// screen, rx=1.5 and ry=1.35, so the 100x50 button at (10,10) is drawn 150x67.5 at
		// (15,13.5).
		float rx = Screen.width / native_Width;
		float ry = Screen.height/ native_Height;
		// The matrix applies to every GUI call after it in this OnGUI pass, so it must be set
		// before the first button.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));	
			// OnGUI can run several times per frame. GUI.Button returns true only on the event
			// where the click happens, so each scene is loaded once per click.
			if(GUI.Button(new Rect(10, 10, 100, 50), "Defend1"))
		{
			Application.LoadLevel("Defend1");
		}
		if(GUI.Button(new Rect(120, 10, 100, 50), "Defend2"))
		{

			Application.LoadLevel("Defend2");
		}
			if(GUI.Button(new Rect(230, 10, 100, 50), "Defend3"))
		{
			Application.LoadLevel("Defend3");
			
		}	
			if(GUI.Button(new Rect(340, 10, 100, 50), "Defend4"))
		{
			Application.LoadLevel("Defend4");
			
		}
			if(GUI.Button(new Rect(450, 10, 100, 50), "Defend5"))
		{
			Application.LoadLevel("Defend5");
			
		}	
							
		if(GUI.Button(new Rect(560, 10, 100, 50), "Defend6"))
		{
				Application.LoadLevel("Defend6");
		}
			// Rows sit at y=10, 120, 200, 260 and 330. Columns start at x=10 and step by 110.
			if(GUI.Button(new Rect(10, 120, 100, 50), "Eliminate1"))
			{
					Application.LoadLevel("Eliminate1");
			
			}
			if(GUI.Button(new Rect(120, 120, 100, 50), "Eliminate2"))
			{
					Application.LoadLevel("Eliminate2");
					
			}
			if(GUI.Button(new Rect(230, 120, 100, 50), "Eliminate3"))
			{
					Application.LoadLevel("Eliminate3");
					
			}	
			if(GUI.Button(new Rect(340, 120, 100, 50), "Eliminate4"))
			{
					Application.LoadLevel("Eliminate4");
					
			}
			if(GUI.Button(new Rect(450, 120, 100, 50), "Eliminate5"))
			{
					Application.LoadLevel("Eliminate5");
					
			}	
			
			if(GUI.Button(new Rect(560, 120, 100, 50), "Eliminate6"))
			{
					Application.LoadLevel("Eliminate6");
			}
			
			// LoadLevel by name needs the exact scene name in the build settings, so renaming a
			// scene means changing this string too.
			if(GUI.Button(new Rect(10, 200, 100, 50), "Servive1"))
		{
			Application.LoadLevel("Servive1");
			
		}
		if(GUI.Button(new Rect(120, 200, 100, 50), "Servive2"))
		{
			
			Application.LoadLevel("Servive2");
		}
		if(GUI.Button(new Rect(230, 200, 100, 50), "Servive3"))
		{
			Application.LoadLevel("Servive3");
			
		}	
		if(GUI.Button(new Rect(340, 200, 100, 50), "Servive4"))
		{
			Application.LoadLevel("Servive4");
			
		}
		if(GUI.Button(new Rect(450, 200, 100, 50), "Servive5"))
		{
			Application.LoadLevel("Servive5");
			
		}	
		
		if(GUI.Button(new Rect(560, 200, 100, 50), "Servive6"))
		{
			Application.LoadLevel("Servive6");
		}
			if(GUI.Button(new Rect(10, 260, 100, 50), "Sniper1"))
			{
					Application.LoadLevel("Sniper1");
			
			}
			if(GUI.Button(new Rect(120, 260, 100, 50), "Sniper2"))
			{
					Application.LoadLevel("Sniper2");
					
			}
			if(GUI.Button(new Rect(230, 260, 100, 50), "Sniper3"))
			{
					Application.LoadLevel("Sniper3");
					
			}	
			if(GUI.Button(new Rect(340, 260, 100, 50), "Sniper4"))
			{
					Application.LoadLevel("Sniper4");
					
			}
			if(GUI.Button(new Rect(450, 260, 100, 50), "Sniper5"))
			{
					Application.LoadLevel("Sniper5");
					
			}	
			
			if(GUI.Button(new Rect(560, 260, 100, 50), "Sniper6"))
			{
					Application.LoadLevel("Sniper6");
			}
			// The last row. Its bottom edge at 380 fits within the 800-unit canvas height.
			if(GUI.Button(new Rect(10, 330, 100, 50), "Time1"))
		{
			Application.LoadLevel("Time1");
			
		}
		if(GUI.Button(new Rect(120, 330, 100, 50), "Time2"))
		{
			
			Application.LoadLevel("Time2");
		}
		if(GUI.Button(new Rect(230, 330, 100, 50), "Time3"))
		{
			Application.LoadLevel("Time3");
			
		}	
		if(GUI.Button(new Rect(340, 330, 100, 50), "Time4"))
		{
			Application.LoadLevel("Time4");
			
		}
		if(GUI.Button(new Rect(450, 330, 100, 50), "Time5"))
		{
			Application.LoadLevel("Time5");
			
		}	
		
		if(GUI.Button(new Rect(560, 330, 100, 50), "Time6"))
		{
			Application.LoadLevel("Time6");
		}
		
	
		}
		
		
}
