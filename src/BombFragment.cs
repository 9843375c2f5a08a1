using UnityEngine;

public class BombFragment : MonoBehaviour {

	public GameObject explosion; // Explosion object
	public float speed = 5; // The speed the fragment moves at
	
	// Sets the properties for the fragment
	void Start () {
	// Each axis gets an angle from the int overload, so from -180 to 179 degrees. This spreads the
	// fragments of one bomb apart.
	transform.Rotate(Random.Range(-180,180),Random.Range(-180,180),Random.Range(-180,180)); // Anglizes the fragment in a random direction
	}
	
	// Moves the fragment forward
	void Update () {
		// Moves along the fragment's own forward axis, scaled by frame time.
		transform.Translate(0,0,speed * Time.deltaTime);
	}
	
	// Detonates the the fragment on impact with anything other than another fragment (works similar to cluster bombs in reality)
	void OnCollisionEnter(Collision col)
	{
		// Fragments of the same bomb touching each other do not set each other off.
		if(col.collider.gameObject.GetComponent<BombFragment>() == null) // Checks to see that the colliding object is not a fragment
		{
			Explode(col.contacts[0].point); // Calls the explode method at the impact point
		}
	}
	
	// Creates an explosion at point of impact and destroys the bomb
	void Explode(Vector3 position)
	{
		if(explosion != null)
		{
			Instantiate(explosion,position,Quaternion.identity); // Instantiates explosion art at the current coordinates with default rotation
		}
		Destroy(this.gameObject); // Destroys this instance of the bomb
	}
}
