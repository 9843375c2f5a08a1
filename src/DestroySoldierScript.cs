/*
 * Counts objects tagged Soldier that hit this object and removes them. It ends the game by setting
 * isGameOver on the GameMaster's PlayerHealth when a per-scene countdown runs out or the count
 * passes a per-scene limit. Start picks the time from the loaded scene index, and Update ticks it
 * down and checks both conditions every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class DestroySoldierScript : MonoBehaviour {
	public int totalSoldier_Defend;
	public float totalTime;

	// Use this for initialization
	void Start () {
		// Scenes 7 to 12 get fixed times; in any other scene totalTime keeps its Inspector value.
		if (Application.loadedLevel ==7)
			totalTime = 65f;
		else if (Application.loadedLevel == 8)
			totalTime = 65f;
		else if (Application.loadedLevel == 9)
			totalTime = 135f;
		else if (Application.loadedLevel == 10)
			totalTime = 135f;
		else if (Application.loadedLevel == 11)
			totalTime = 135f;
		else if (Application.loadedLevel == 12)
			totalTime = 200f;


			
		 totalSoldier_Defend  = 0;

	
	}
	
	// Update is called once per frame
	void Update () {
  		totalTime -= Time.deltaTime;

		if(totalTime<0.0f)
		{
			if(!GameObject.Find ("GameMaster").GetComponent<PlayerHealth>().isGameOver)
			{GameObject.Find ("GameMaster").GetComponent<PlayerHealth>().isGameOver = true;}
		}

		// The limits must be exceeded, not reached: in scene 7 the game ends only when the seventh
		// soldier arrives, since the check is count > 6.
		if (Application.loadedLevel ==7)
		{
			if(totalSoldier_Defend>6)
				GameObject.Find ("GameMaster").GetComponent<PlayerHealth>().isGameOver = true;	
		}
		else if (Application.loadedLevel == 8)
		{
			if(totalSoldier_Defend>5)
				GameObject.Find ("GameMaster").GetComponent<PlayerHealth>().isGameOver = true;
		}
		else if (Application.loadedLevel == 9)
		{
			if(totalSoldier_Defend>8)
				GameObject.Find ("GameMaster").GetComponent<PlayerHealth>().isGameOver = true;
		}
		else if (Application.loadedLevel == 10)
		{
			if(totalSoldier_Defend>8)
				GameObject.Find ("GameMaster").GetComponent<PlayerHealth>().isGameOver = true;
		}
		else if (Application.loadedLevel == 11)
		{
			if(totalSoldier_Defend>10)
				GameObject.Find ("GameMaster").GetComponent<PlayerHealth>().isGameOver = true;
		}
		else if (Application.loadedLevel == 12)
		{
			if(totalSoldier_Defend>15)
				GameObject.Find ("GameMaster").GetComponent<PlayerHealth>().isGameOver = true;
		}


	}

	/// <summary>
	/// Each Soldier-tagged object is counted, then destroyed on contact.
	/// </summary>
	void OnCollisionEnter (Collision col)
	{
		if(col.gameObject.tag=="Soldier"){
			totalSoldier_Defend ++;		
		Destroy(col.gameObject);}
	}


}
