/*
 * Counts the hits on an enemy and, once the count passes a limit that depends on the weapon the
 * player has selected, plays its death animation, rewards the player once and destroys the object.
 * HitBullet raises the counter, and Update reads weaponNo from the WeaponSystem on the object
 * named "Weapons" every frame. Weapon 0 needs three hits, weapons 1 to 3 need two, and weapon 4
 * needs one. The ab flag makes the reward run only on the first death frame, even though the death
 * branch repeats until the object is gone.
 */
using UnityEngine;

public class SoldierScriptForSniper : MonoBehaviour {


	/// <summary>
	/// A hit counter, not a true/false flag; Start resets it to 0.
	/// </summary>
	public   int isDead;
	/// <summary>
	/// 1 means the kill reward is still pending, 2 means it has been paid.
	/// </summary>
	public int ab;
	// Use this for initialization
	void Start () {
		 isDead=0;
		ab = 1;
	
	}
	
	// Update is called once per frame
	void Update () {


		// The limit is read from the current weapon each frame, so switching weapons can finish an
		// enemy. For example, two hits taken under weapon 0 do not kill, but switching to weapon 1
		// makes isDead>1 true.
		if(GameObject.Find("Weapons").GetComponent<WeaponSystem>().weaponNo==0){	
		if(isDead>2)
		{	
			animation.CrossFade("death",0.1f); 
			if(ab==1)
			{
				ab = 2;
				GameObject.Find("GameMaster").GetComponent<StartSoundPlaying>().EnemyDown();
				// The int overload of Random.Range excludes its upper bound, so cash gains 70 to
				// 99 and XP gains 30 to 49.
				GameObject.Find("GameMaster").GetComponent<PlayerHealth>().totalCash+=Random.Range(70,100);
				GameObject.Find("GameMaster").GetComponent<PlayerHealth>().XP+=Random.Range(30,50);
				GameObject.Find("GameMaster").GetComponent<GameMaster>().totalEnemiesKilled+=1;
			}
			// This runs on every frame while dead. The one-second delay gives the death crossfade
			// time to play before removal.
			Destroy(gameObject,1);
		}
		}else if(GameObject.Find("Weapons").GetComponent<WeaponSystem>().weaponNo==1){	
			if(isDead>1)
			{	
				animation.CrossFade("death",0.1f); 
				if(ab==1)
				{
					ab = 2;
					GameObject.Find("GameMaster").GetComponent<StartSoundPlaying>().EnemyDown();
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().totalCash+=Random.Range(70,100);
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().XP+=Random.Range(30,50);
					GameObject.Find("GameMaster").GetComponent<GameMaster>().totalEnemiesKilled+=1;
				}
				Destroy(gameObject,1);
			}
		}else if(GameObject.Find("Weapons").GetComponent<WeaponSystem>().weaponNo==2){	
			if(isDead>1)
			{	
				animation.CrossFade("death",0.1f); 
				if(ab==1)
				{
					ab = 2;
					GameObject.Find("GameMaster").GetComponent<StartSoundPlaying>().EnemyDown();
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().totalCash+=Random.Range(70,100);
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().XP+=Random.Range(30,50);
					GameObject.Find("GameMaster").GetComponent<GameMaster>().totalEnemiesKilled+=1;
				}
				Destroy(gameObject,1);
			}
		}else if(GameObject.Find("Weapons").GetComponent<WeaponSystem>().weaponNo==3){	
			if(isDead>1)
			{	
				animation.CrossFade("death",0.1f); 
				if(ab==1)
				{
					ab = 2;
					GameObject.Find("GameMaster").GetComponent<StartSoundPlaying>().EnemyDown();
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().totalCash+=Random.Range(70,100);
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().XP+=Random.Range(30,50);
					GameObject.Find("GameMaster").GetComponent<GameMaster>().totalEnemiesKilled+=1;
				}
				Destroy(gameObject,1);
			}
		}else if(GameObject.Find("Weapons").GetComponent<WeaponSystem>().weaponNo==4){	
			// Weapon 4 kills on the first hit.
			if(isDead>0)
			{	
				animation.CrossFade("death",0.1f); 
				if(ab==1)
				{
					ab = 2;
					GameObject.Find("GameMaster").GetComponent<StartSoundPlaying>().EnemyDown();
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().XP+=Random.Range(30,50);
					GameObject.Find("GameMaster").GetComponent<PlayerHealth>().totalCash+=Random.Range(70,100);
					GameObject.Find("GameMaster").GetComponent<GameMaster>().totalEnemiesKilled+=1;
				}
				Destroy(gameObject,1);
			}
		}
	
	}

	/// <summary>
	/// Each call counts one hit; Update decides when the count is enough.
	/// </summary>
	public  void HitBullet()
	{
		isDead++;
	}
}
