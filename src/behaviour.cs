/*
 * Moves a RAIN AI agent along a named waypoint set. When the agent stands over waypoint 2, 3 or 5,
 * it turns toward the player and writes the next target or an attack flag into the agent's working
 * memory. Start reads the path name and seeds a random timer. Update reads the path again every
 * frame, so the set can change while the game runs. The set must hold at least six waypoints,
 * because index 5 is read.
 */
using UnityEngine;
using RAIN.Core;
using RAIN.Navigation;
using RAIN.Navigation.Waypoints;

public class behaviour : MonoBehaviour
{
  
	AIRig agent;
	WaypointSet ways;
	GameObject player;
    bool tog;
	public string path;
	// Use this for initialization
	void Start () {
        tog = false;
		// Looked up by name once, so the object must exist in the scene when Start runs.
		player= GameObject.Find("FPS Character");
		agent = GetComponentInChildren<AIRig>();
		path=agent.AI.WorkingMemory.GetItem<string>("path");
		ways=NavigationManager.Instance.GetWaypointSet(path);
        // Seeds the agent's timer with a random value between 2 and 8.
        agent.AI.WorkingMemory.SetItem<float>("timer", Random.Range(2.0f, 8.0f));
	}
	
	// Update is called once per frame
	void Update () {
        path = agent.AI.WorkingMemory.GetItem<string>("path");
        ways = NavigationManager.Instance.GetWaypointSet(path);

        // A position matches a waypoint when x and z round to the same integers, and height is
        // ignored. For example, an agent at x 10.4, z 7.6 matches a waypoint at 9.8, 8.2, because
        // both round to 10, 8.
        if (((Mathf.RoundToInt(this.transform.position.x) == Mathf.RoundToInt(ways.Waypoints[2].position.x)) && (Mathf.RoundToInt(this.transform.position.z) == Mathf.RoundToInt(ways.Waypoints[2].position.z)))
            ||  ((Mathf.RoundToInt(this.transform.position.x) == Mathf.RoundToInt(ways.Waypoints[3].position.x)) && (Mathf.RoundToInt(this.transform.position.z) == Mathf.RoundToInt(ways.Waypoints[3].position.z)))
            || ((Mathf.RoundToInt(this.transform.position.x) == Mathf.RoundToInt(ways.Waypoints[5].position.x)) && (Mathf.RoundToInt(this.transform.position.z) == Mathf.RoundToInt(ways.Waypoints[5].position.z)))
            )
        {
            Debug.Log("coming here");
           
            
			this.transform.LookAt(player.transform);
        
			
			// Reaching waypoint 2 sends the agent on to waypoint 3, and reaching waypoint 3 sends
			// it on to waypoint 4.
			if(Mathf.RoundToInt(this.transform.position.x) == Mathf.RoundToInt(ways.Waypoints[2].position.x))
			{
				if(Mathf.RoundToInt(this.transform.position.z) == Mathf.RoundToInt(ways.Waypoints[2].position.z))
				{
					agent.AI.WorkingMemory.SetItem<Vector3>("NextPoint", ways.Waypoints[3].position); 
                    
				}
			
			}
			if(Mathf.RoundToInt(this.transform.position.x) == Mathf.RoundToInt(ways.Waypoints[3].position.x))
			{
				if(Mathf.RoundToInt(this.transform.position.z) == Mathf.RoundToInt(ways.Waypoints[3].position.z))
				{
					agent.AI.WorkingMemory.SetItem<Vector3>("NextPoint", ways.Waypoints[4].position);
				}
			}
			
            // Waypoint 5 sets no next point; it only raises the attack flag.
            if (Mathf.RoundToInt(this.transform.position.x) == Mathf.RoundToInt(ways.Waypoints[5].position.x))
            {
                if (Mathf.RoundToInt(this.transform.position.z) == Mathf.RoundToInt(ways.Waypoints[5].position.z))
                {
                    agent.AI.WorkingMemory.SetItem<bool>("attack", true);
                }
            }

            // tog makes this branch fire only on the first frame the agent enters any of the three
            // spots.
            if (!tog)
            {
                agent.AI.WorkingMemory.SetItem<bool>("attack", true);
                tog = true;
            }
           
        }
        else
        {
            // Leaving all three spots re-arms the one-time attack trigger.
            tog = false;
        }
	}
}
