/*
 * Behavior-tree action that starts an agent shooting and resets its collider to the tall shape.
 * The muzzle object is read from working memory when the action starts.
 */
using UnityEngine;
using RAIN.Core;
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
public class EnemyAttack : RAINAction
{
    private GameObject Muzz;

    public EnemyAttack()
    {
    }

    public override void Start(RAIN.Core.AI ai)
    {
        Muzz = ai.WorkingMemory.GetItem<GameObject>("muzzle");
        base.Start(ai);
    }

    public override ActionResult Execute(RAIN.Core.AI ai)
    {
        // Sets isAttack on the muzzle's Attacking component, which lets its Update fire.
        Muzz.GetComponent<Attacking>().AttackToggle();
        ai.Body.GetComponent<BoxCollider>().center = new Vector3(0.08f, 1.29f, 0.1f);
        ai.Body.GetComponent<BoxCollider>().size = new Vector3(1f, 2.74f, 0.78f);


        return ActionResult.SUCCESS;

    }

    
    public override void Stop(RAIN.Core.AI ai)
    {
        base.Stop(ai);
    }


}
