/*
 * Behavior-tree action that detects when the agent reaches a cover point on its assigned route.
 * Start reads the route name that AllocatingRoutes stored under "path" and fetches that waypoint
 * set. Execute succeeds every frame. At waypoint 1 or 4 it marks the agent as not moving and sets
 * a random wait timer.
 */
using RAIN.Action;
using RAIN.Core;
using UnityEngine;
using RAIN.Navigation.NavMesh;
using RAIN.Locomotion;
using RAIN.Navigation;
using RAIN.Navigation.Waypoints;


[RAINAction()]
public class TakeCover : RAINAction
{

    private AIRig agent;
    private WaypointSet ways;
    private GameObject ThisAI;
    public string path;

    public TakeCover()
    {
    }

    public override void Start(RAIN.Core.AI ai)
    {
        ThisAI = ai.Body;
        path = ai.WorkingMemory.GetItem<string>("path");
        ways = NavigationManager.Instance.GetWaypointSet(path);
        base.Start(ai);
    }
    public override ActionResult Execute(RAIN.Core.AI ai)
    {

        // Compares only rounded x and z, so height is ignored. For example, a position of (3.4, 0,
        // -7.6) matches a waypoint at (2.6, 5, -8.2), because both round to (3, -8). The set needs
        // at least five waypoints.
        if ((Mathf.RoundToInt(ThisAI.transform.position.x) == Mathf.RoundToInt(ways.Waypoints[4].position.x)
        && Mathf.RoundToInt(ThisAI.transform.position.z) == Mathf.RoundToInt(ways.Waypoints[4].position.z)) || (Mathf.RoundToInt(ThisAI.transform.position.x) == Mathf.RoundToInt(ways.Waypoints[1].position.x)
        && Mathf.RoundToInt(ThisAI.transform.position.z) == Mathf.RoundToInt(ways.Waypoints[1].position.z)))
        {
            ai.WorkingMemory.SetItem<bool>("moving", false);
        
        // Because "moving" was just set to false, a new Timer between 2 and 8 is written on every
        // frame the agent stays at either point.
        if (ai.WorkingMemory.GetItem("moving").Equals(false))
            {
                ai.WorkingMemory.SetItem<float>("Timer", UnityEngine.Random.Range(2f, 8f));
            }
        }
        return ActionResult.SUCCESS;
    }


    public override void Stop(RAIN.Core.AI ai)
    {
        base.Stop(ai);
    }
}
