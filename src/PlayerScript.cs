using UnityEngine;

public class PlayerScript : MonoBehaviour 
{
	float rotationY;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		rotationY = Mathf.Clamp(rotationY, -90f, 90f);
		
		// Local y between 60 and 270 degrees is snapped back to rotationY; Unity reports angles in
		// 0 to 360, so this band is the part outside about -90 to 60.
		if (transform.localEulerAngles.y > 60)
		{
			
			if (transform.localEulerAngles.y < 270 )
			{
				Debug.Log(transform.localEulerAngles.y);
				transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, rotationY, transform.localEulerAngles.z);
			}
			
		}
	}
}
