/*
 * Loads a StartApp ad at start; on Escape release, quits unless StartApp's back-press handler
 * returns true.
 */
using UnityEngine;


public class StartAppBackPlugin : MonoBehaviour
{

    private void Start()
    {
			StartApp.StartAppWrapper.loadAd();

    }

	private void Update ()
	{
		if (Input.GetKeyUp(KeyCode.Escape)) {
			
			
			if (!StartApp.StartAppWrapper.onBackPressed (gameObject.name))
				exit();
			
		}
	}

	private void exit ()
	{
		Application.Quit();
	}
}
