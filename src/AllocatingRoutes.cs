/*
 * Behavior-tree action that sends the agent along the waypoint route whose distance is smallest.
 * Start compares the four distances held in Nearest and writes the matching route name under
 * "path" in working memory, where TakeCover reads it. So this Start must run before TakeCover
 * starts. Execute resets the body's box collider to the taller shape and succeeds at once.
 */
using UnityEngine;
using RAIN.Core;
using RAIN.Entities;
using System.Linq;
using RAIN.Serialization;
using RAIN.Action;
using RAIN.Navigation.Waypoints;
using RAIN.Navigation.NavMesh;
using RAIN.Navigation;
using RAIN.BehaviorTrees;
using RAIN.Representation;
using RAIN.Minds;
using RAIN.Perception.Sensors;

[RAINAction()]
public class AllocatingRoutes : RAINAction
{
    public AllocatingRoutes()
    {
    }

    public override void Start(RAIN.Core.AI ai)
    {
        // Checks run in order, so a tie goes to the lower number: dis1=5, dis2=5 picks
        // WaypointRoute1. If no branch matches, "path" keeps its earlier value.
        if (Mathf.Min (Nearest.dis1, Nearest.dis2, Nearest.dis3, Nearest.dis4) == Nearest.dis1)
        {
            ai.WorkingMemory.SetItem<string>("path", "WaypointRoute1");
        }
        else if (Mathf.Min(Nearest.dis1, Nearest.dis2, Nearest.dis3, Nearest.dis4) == Nearest.dis2)
        {
            ai.WorkingMemory.SetItem<string>("path", "WaypointRoute2");
        }
        else if (Mathf.Min(Nearest.dis1, Nearest.dis2, Nearest.dis3, Nearest.dis4) == Nearest.dis3)
        {
            ai.WorkingMemory.SetItem<string>("path", "WaypointRoute3");
        }
        else if (Mathf.Min(Nearest.dis1, Nearest.dis2, Nearest.dis3, Nearest.dis4) == Nearest.dis4)
        {
            ai.WorkingMemory.SetItem<string>("path", "WaypointRoute4");
        }

        base.Start(ai);
    }

    public override ActionResult Execute(RAIN.Core.AI ai)
    {
        // Restores the tall box (height 2.74, centre 1.29) that ReduceCollider shrinks.
        ai.Body.GetComponent<BoxCollider>().center = new Vector3(0.08f, 1.29f, 0.1f);
        ai.Body.GetComponent<BoxCollider>().size = new Vector3(1f, 2.74f, 0.78f);


        return ActionResult.SUCCESS;
    }

    public override void Stop(RAIN.Core.AI ai)
    {
        base.Stop(ai);
    }
}
