/*
 * Runs the same walk-then-fire cycle as SniperScript, toward the object named SniperRoute2, with
 * the timer starting at 6 instead of 5. It fires with 4 to 5 seconds left and reloads with 3 to 4
 * left, so each six-second cycle shoots about one to two seconds after the reset; it plays no fire
 * sound.
 */
using UnityEngine;

public class SniperScript2 : MonoBehaviour 
{
	public bool movingTowardsSpawnPoint;
	public GameObject sniperPoint2;
	
	public float dist;
	
	public GameObject bullet;
	public GameObject muzzle;
	public float timeToShoot;
	
	/// <summary>
	/// Same ab steps as SniperScript: 1 is ready to fire, 2 is ready to reload, and 3 is done until
	/// the timer resets.
	/// </summary>
	public int ab;
	// Use this for initialization
	void Start () 
	{
	    ab = 1;
		
		timeToShoot = 6;
		
		movingTowardsSpawnPoint = true;
		sniperPoint2 = GameObject.Find("SniperRoute2");
		bullet = (GameObject)Resources.Load("_prefabs/bullet", typeof(GameObject));
	}
	
	// Update is called once per frame
	void Update () 
	{
		dist = Vector3.Distance(transform.position, sniperPoint2.transform.position);
		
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
			
			
			
			transform.position = Vector3.MoveTowards(transform.position, sniperPoint2.transform.position, 2 * Time.deltaTime);
			transform.LookAt(GameObject.FindGameObjectWithTag("Player").transform.position);
			
			
			
			if (dist < 1)
			{
				movingTowardsSpawnPoint = false;
			}
		}else
			if(!movingTowardsSpawnPoint)
		{
			transform.LookAt(GameObject.FindGameObjectWithTag("Player").transform.position);
			
			
			if (timeToShoot > 4 && timeToShoot < 5)
			{
				if (ab == 1)
				{
					ab =2;
					if(!animation.IsPlaying("shooting"))
					{
						animation.CrossFade("shooting");

						Instantiate(bullet, muzzle.transform.position, muzzle.transform.rotation);
					}
				}
				
			}else
				if (timeToShoot > 3 && timeToShoot < 4 && ab == 2)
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
