/*
 * Behavior-tree action that sets the agent's box collider to a lower, shorter shape (height 2,
 * centre 0.8) and succeeds at once.
 */
using RAIN.Action;
using RAIN.Core;
using UnityEngine;

[RAINAction()]
public class ReduceCollider : RAINAction
{
    public ReduceCollider()
    {
    }

    public override void Start(RAIN.Core.AI ai)
    {

        base.Start(ai);
    }

    public override ActionResult Execute(RAIN.Core.AI ai)
    {
        ai.Body.GetComponent<BoxCollider>().center = new Vector3(0.08f, 0.8f, 0.1f);
        ai.Body.GetComponent<BoxCollider>().size = new Vector3(1f, 2f, 0.78f);
       
        return ActionResult.SUCCESS;
    }

    public override void Stop(RAIN.Core.AI ai)
    {
        base.Stop(ai);
    }
}
