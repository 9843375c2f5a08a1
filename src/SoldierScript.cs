/*
 * Counts hits on an AI-driven soldier and kills it once the count passes a threshold set by the
 * player's current weapon. HitBullet is the only place that raises isDead. Update reads weaponNo
 * from the WeaponSystem on the object named Weapons. On death it marks the RAIN agent's working
 * memory, pays out once through the GameMaster object, and destroys itself one second later.
 */
using UnityEngine;
using RAIN.Core;

public class SoldierScript : MonoBehaviour
{

	public int isDead;
	
	/// <summary>
	/// Guard so the death payout and sound happen once, even though Update keeps running during the
	/// second before destruction.
	/// </summary>
	public int ab;
	
	
	private AIRig agent;
	
	
	// Use this for initialization
	void Start ()
	{
		isDead = 0;
		
		ab = 1;
		
		agent = GetComponentInChildren<AIRig>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if (GameObject.Find("Weapons").GetComponent<WeaponSystem>().weaponNo == 0)
		{
			// Weapon 0 needs three hits, weapons 1 to 3 need two, and weapon 4 needs one; any
			// other weaponNo never kills. The threshold uses the weapon held now, not the one that
			// fired.
			if (isDead > 2)
			{
				agent.AI.WorkingMemory.SetItem<bool>("dead", true);
				
				if (ab == 1)
				{
					ab =2;
					
					GameObject.Find("GameMaster").GetComponent<StartSoundPlaying>().EnemyDown();
					
					// Random.Range with ints excludes the maximum, so cash is 70 to 99 and XP is
					// 30 to 49.
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().totalCash +=  Random.Range(70,100);
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().XP += Random.Range(30, 50);
					// PlayerHealth.LateUpdate compares this counter against the target to complete
					// the level.
					GameObject.Find("GameMaster").GetComponent<GameMaster>().totalEnemiesKilled += 1;
				}
				
				Destroy(this.gameObject, 1);
			}
		}else
		if (GameObject.Find("Weapons").GetComponent<WeaponSystem>().weaponNo == 1)
		{
			if (isDead > 1)
			{
				agent.AI.WorkingMemory.SetItem<bool>("dead", true);
				
				if (ab == 1)
				{
					ab =2;
					
					GameObject.Find("GameMaster").GetComponent<StartSoundPlaying>().EnemyDown();
					
					
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().totalCash += Random.Range(70, 100);
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().XP += Random.Range(30, 50);
					
					
					GameObject.Find("GameMaster").GetComponent<GameMaster>().totalEnemiesKilled += 1;
				}
				
				
				Destroy(this.gameObject, 1);
			}
		}else
		if (GameObject.Find("Weapons").GetComponent<WeaponSystem>().weaponNo == 2)
		{
			if (isDead > 1)
			{
				agent.AI.WorkingMemory.SetItem<bool>("dead", true);
				
				if (ab == 1)
				{
					ab =2;
					
					GameObject.Find("GameMaster").GetComponent<StartSoundPlaying>().EnemyDown();
					
					
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().totalCash += Random.Range(70, 100);
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().XP += Random.Range(30, 50);
					GameObject.Find("GameMaster").GetComponent<GameMaster>().totalEnemiesKilled += 1;
				}
				
				Destroy(this.gameObject, 1);
			}
		}else
		if (GameObject.Find("Weapons").GetComponent<WeaponSystem>().weaponNo == 3)
		{
			if (isDead > 1)
			{
				agent.AI.WorkingMemory.SetItem<bool>("dead", true);
				
				if (ab == 1)
				{
					ab=2;
					
					GameObject.Find("GameMaster").GetComponent<StartSoundPlaying>().EnemyDown();
					
					
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().totalCash += Random.Range(70, 100);
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().XP += Random.Range(30, 50);
					GameObject.Find("GameMaster").GetComponent<GameMaster>().totalEnemiesKilled += 1;
				}
				
				Destroy(this.gameObject, 1);
			}
		}else
		if (GameObject.Find("Weapons").GetComponent<WeaponSystem>().weaponNo == 4)
		{
			if (isDead > 0)
			{
				agent.AI.WorkingMemory.SetItem<bool>("dead", true);
				
				if (ab == 1)
				{
					ab = 2;
					
					GameObject.Find("GameMaster").GetComponent<StartSoundPlaying>().EnemyDown();
					
					
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().XP += Random.Range(30, 50);
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().totalCash += Random.Range(70, 100);
					GameObject.Find("GameMaster").GetComponent<GameMaster>().totalEnemiesKilled += 1;
				}
				
				Destroy(this.gameObject, 1);
			}
		}
		
	}
	
	public void HitBullet()
	{
		isDead ++;
	}
}
