/*
 * Makes an enemy's muzzle fire bullet bursts at the object named "FPS Character" while the agent's
 * working memory has "attack" true and "dead" false. EnemyAttack turns firing on through
 * AttackToggle. Firing follows a 3-second cycle and a frame counter. Shots come only in the first
 * second of each cycle. Each shot turns the body and muzzle toward the player, calls Fire on the
 * GameMaster's StartSoundPlaying component, and spawns the bullet and muzzle-flash prefabs at the
 * muzzle.
 */
using UnityEngine;
using RAIN.Core;


public class Attacking : MonoBehaviour
{
    AIRig agent;
    public bool isAttack;
    GameObject muzzle;
    GameObject Soldier;
    GameObject bullet;
    public bool isBullet;
    public float attackTimer;
    public float creater;
    public AudioClip fireSound;

    // Use this for initialization
    void Start()
    {
        attackTimer = 3;
        creater = 60;
        // The AIRig is found from the root, so this component can sit on a child object.
        agent = transform.root.GetComponentInChildren<AIRig>();
        isAttack = false;
        isBullet = false;
        fireSound = (AudioClip)Resources.Load("Sounds/shotgun", typeof(AudioClip));
        bullet = (GameObject)Resources.Load("_prefabs/bullet", typeof(GameObject));
        muzzle = (GameObject)Resources.Load("_prefabs/Muzzle", typeof(GameObject));
    }


    void Update()
    {
        if (Time.timeScale != 0)
        {
            if (agent.AI.WorkingMemory.GetItem<bool>("attack"))
            {
                if (!agent.AI.WorkingMemory.GetItem<bool>("dead"))
                {
                    // Once the countdown passes zero it wraps back to 3, which starts the next
                    // 3-second cycle.
                    if (attackTimer <= 0)
                    {
                        attackTimer = 3;
                    }

                    if (isAttack)
                    {

                        attackTimer -= Time.deltaTime;
                        // This is true while the timer runs from 3 down to 2, which is the first
                        // second of each cycle.
                        if (attackTimer <= 3 && attackTimer >= 2)
                        {
                            creater--;
                            // Counts frames, not time, so the fire rate depends on frame rate.
                            // From 60 the counter fires at 56, 48, 40 and so on, once every 8
                            // frames in the window.
                            if (creater % 8 == 0)
                            {

                                transform.root.LookAt(GameObject.Find("FPS Character").transform.position);
                                transform.LookAt(GameObject.Find("FPS Character").transform.position);
                                GameObject.Find("GameMaster").GetComponent<StartSoundPlaying>().Fire();
                                Instantiate(bullet, transform.position, transform.rotation);
                                Instantiate(muzzle, transform.position, transform.rotation);

                            }

                        }
                    }
                }
            }

        }

    }
    public void AttackToggle()
    {

        isAttack = true;
    }
}
