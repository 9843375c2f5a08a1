/*
 * Counts frames over windows of roughly one second and draws the last full count in a box near the
 * bottom center of the screen.
 */
using UnityEngine;

public class ViewFPS : MonoBehaviour
{
    float timeA;
    private int fps = 0;
    private int lastFPS;

    void Start()
    {
        timeA = Time.timeSinceLevelLoad;
    }

    void Update()
    {

        if (Time.timeSinceLevelLoad - timeA <= 1)
        {
            fps++;
        }
        else
        {
            // The frame that closes the window is counted as well, so 59 counted frames plus this
            // one show as 60.
            lastFPS = fps + 1;
            timeA = Time.timeSinceLevelLoad;
            fps = 0;
        }

    }
    void OnGUI()
    {
        GUI.Box(new Rect(Screen.width / 2 - 50, Screen.height - 40, 100, 30), "FPS = " + lastFPS);
    }
}
