// Stand-in for the first-person controller of Unity's Standard Assets: only ToggleHeight (crouched),
// which the key C flips. Not Unity's code.
using UnityEngine;

public class FirstPersonCharacter : MonoBehaviour
{
	public bool ToggleHeight;

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.C))
			ToggleHeight = !ToggleHeight;
	}
}
