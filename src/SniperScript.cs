/*
 * Walks a sniper to the object named SniperRoute1, then fires on a repeating timer, always turning
 * to face the Player-tagged object. timeToShoot starts at 5 and is reset to 6 once it drops below
 * zero. Once the sniper has stopped, the window of 2 to 3 seconds left fires one bullet prefab
 * loaded from Resources and plays the fire sound, and the window of 1 to 2 plays reload.
 */
using UnityEngine;

public class SniperScript : MonoBehaviour
{
	
	public bool movingTowardsSpawnPoint;
	public GameObject sniperPoint1;
	
	public float dist;
	
	public GameObject bullet;
	public GameObject muzzle;
	public float timeToShoot;
	
	/// <summary>
	/// ab limits each timer cycle to one shot and then one reload: 1 allows firing, 2 allows
	/// reload, and 3 waits until the timer reset restores 1.
	/// </summary>
	public int ab;
	
	// Use this for initialization
	void Start ()
	{
	    ab = 1;
		
		timeToShoot = 5;
		
		movingTowardsSpawnPoint = true;
		sniperPoint1 = GameObject.Find("SniperRoute1");
		bullet = (GameObject)Resources.Load("_prefabs/bullet", typeof(GameObject));
	}
	
	// Update is called once per frame
	void Update ()
	{
		dist = Vector3.Distance(transform.position, sniperPoint1.transform.position);
		
		timeToShoot = timeToShoot - Time.deltaTime;
		
		if (timeToShoot < 0)
		{
			timeToShoot = 6;
			ab = 1;
		}
		

		if (movingTowardsSpawnPoint)
		{
			if(!animation.IsPlaying("walk"))
			{
				animation.CrossFade("walk", 0.5f);
			}
			
			
			
			transform.position = Vector3.MoveTowards(transform.position, sniperPoint1.transform.position, 2 * Time.deltaTime);
			transform.LookAt(GameObject.FindGameObjectWithTag("Player").transform.position);


			
			// The sniper stops within one unit; the timer also runs during the walk, so a firing
			// window that passes before arrival is not used.
			if (dist < 1)
			{
				movingTowardsSpawnPoint = false;
			}
		}else
		if(!movingTowardsSpawnPoint)
		{
			transform.LookAt(GameObject.FindGameObjectWithTag("Player").transform.position);

			
			if (timeToShoot > 2 && timeToShoot < 3)
			{
				if (ab == 1)
				{
					ab =2;
					if(!animation.IsPlaying("shooting"))
					{
						animation.CrossFade("shooting");

						GameObject.Find("GameMaster").GetComponent<StartSoundPlaying>().Fire();
						
						Instantiate(bullet, muzzle.transform.position, muzzle.transform.rotation);
					}
				}
				
			}else
			if (timeToShoot > 1 && timeToShoot < 2 && ab == 2)
			{
				ab = 3;
				
				if(!animation.IsPlaying("reload"))
				{
					animation.CrossFade("reload");
				}
			}
			
		}
	}

}
