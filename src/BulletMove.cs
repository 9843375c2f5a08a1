/*
 * Moves a spawned bullet forward at 250 units per second along its own axis, with random sideways
 * and vertical jitter each frame. On contact it damages the player through the GameMaster's
 * PlayerHealth. When ToggleHeight is set on the player's FirstPersonCharacter, it also removes
 * walls it hits.
 */
using UnityEngine;

public class BulletMove : MonoBehaviour
{
    public GameObject player;
    public GameObject blood;
    public GameObject dust;
    public int bulletSpeed;
    private bool Blur;
    private float blurTimer;

    // Use this for initialization
    void Start()
    {
        Blur = false;
        blurTimer = 1f;
        bulletSpeed = 250;
        player = GameObject.Find("FPS Character");
    }
    // Update is called once per frame
    void Update()
    {
        // Schedules removal 2 seconds ahead, so a bullet that hits nothing still disappears.
        Destroy(gameObject, 2f);
        if (Time.timeScale != 0)
        {
            // The jitter is per frame, up to 0.3 sideways and 0.2 up or down, so bullets scatter.
            transform.Translate(Random.Range(-0.3f, 0.3f), Random.Range(-0.2f, 0.2f), bulletSpeed * Time.deltaTime, Space.Self);
        }



    }
    void OnCollisionEnter(Collision col)
    {
        // Enemy hits are ignored, so the bullet carries on past the shooter and its allies.
        if (col.gameObject.tag != "Enemy")
        {
            if (col.gameObject.tag == "Player")
            {
                Blur = true;
                Debug.Log("sas");
                GameObject.Find("GameMaster").GetComponent<PlayerHealth>().ApplyDamage();
                Destroy(gameObject);
            }
            else if (col.gameObject.tag == "Wall")
            {

                // When the player's ToggleHeight flag is on, the wall object is destroyed along
                // with the bullet.
                if (GameObject.FindGameObjectWithTag("Player").GetComponent<FirstPersonCharacter>().ToggleHeight)
                {
                    Destroy(col.gameObject);
                    Destroy(gameObject);
                }
                else
                {
                    Destroy(gameObject);
                }
            }

            else
            {
                Destroy(gameObject);
            }
        }
    }
}
