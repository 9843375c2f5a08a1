using UnityEngine;

public class SetFPS : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Applies to the whole application, not just this scene, until changed.
        Application.targetFrameRate = 60;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
