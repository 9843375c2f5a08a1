// Stand-in for the RAIN AI middleware: a rig whose mind is a list of actions (Start once, Execute
// every frame), a working memory, and waypoint sets that the rig walks its body along. The rig also
// plays the soldier's behaviour tree: a dead body stays put, and a soldier waits at a cover point.
// Only what the game's scripts call. Not RAIN's code.
using System;
using System.Collections.Generic;
using System.Linq;
using RAIN.Action;
using RAIN.Navigation;
using RAIN.Navigation.Waypoints;
using UnityEngine;

namespace RAIN.Core
{
	public class Memory
	{
		internal Dictionary<string, object> items = new Dictionary<string, object>();

		public T GetItem<T>(string name) { object value; return items.TryGetValue(name, out value) && value is T t ? t : default(T); }
		public object GetItem(string name) { object value; return items.TryGetValue(name, out value) ? value : null; }
		public void SetItem<T>(string name, T value) { items[name] = value; }
	}

	public class AI
	{
		internal AIRig rig;
		public GameObject Body { get { return rig.gameObject; } }
		public Memory WorkingMemory { get; internal set; } = new Memory();
		public List<RAINAction> Mind { get; internal set; } = new List<RAINAction>();
	}

	public class AIRig : MonoBehaviour
	{
		// Units a second along the path.
		const float walkingPace = 2f;
		int nextWaypoint;
		// True from the frame TakeCover stops the soldier until it leaves that cover point.
		bool atCover;
		float coverLeft;

		public AI AI { get; private set; }

		public AIRig() { AI = new AI { rig = this }; }

		internal override void Cloned(Func<object, object> remap)
		{
			AI = new AI
			{
				rig = this,
				WorkingMemory = new Memory { items = AI.WorkingMemory.items.ToDictionary(i => i.Key, i => remap(i.Value)) },
				Mind = AI.Mind.Select(a => a.Copy()).ToList()
			};
		}

		void Start()
		{
			foreach (RAINAction action in AI.Mind)
				action.Start(AI);
		}

		void Update()
		{
			foreach (RAINAction action in AI.Mind)
				action.Execute(AI);
			Memory memory = AI.WorkingMemory;
			if (memory.GetItem<bool>("dead"))
				return;
			// Still for the "Timer" held when TakeCover stopped it; after that it walks on, once.
			if (memory.GetItem("moving") is false)
			{
				if (!atCover)
				{
					atCover = true;
					coverLeft = memory.GetItem<float>("Timer");
				}
				coverLeft -= Time.deltaTime;
				if (coverLeft > 0)
					return;
				memory.SetItem("moving", true);
			}
			else
				atCover = false;
			WaypointSet path = NavigationManager.Instance.GetWaypointSet(memory.GetItem<string>("path"));
			if (path == null || nextWaypoint >= path.Waypoints.Count)
				return;
			Vector3 target = path.Waypoints[nextWaypoint].position;
			transform.LookAt(new Vector3(target.x, transform.position.y, target.z));
			transform.position = Vector3.MoveTowards(transform.position, target, walkingPace * Time.deltaTime);
			if (transform.position == target)
				nextWaypoint++;
		}
	}
}

namespace RAIN.Action
{
	public enum ActionResult { SUCCESS }

	[AttributeUsage(AttributeTargets.Class)]
	public class RAINActionAttribute : Attribute
	{
	}

	public class RAINAction
	{
		public virtual void Start(RAIN.Core.AI ai) { }
		public virtual ActionResult Execute(RAIN.Core.AI ai) { return ActionResult.SUCCESS; }
		public virtual void Stop(RAIN.Core.AI ai) { }

		internal RAINAction Copy() { return (RAINAction)MemberwiseClone(); }
	}
}

namespace RAIN.Navigation.Waypoints
{
	public class Waypoint
	{
		public Vector3 position;
	}

	public class WaypointSet
	{
		public List<Waypoint> Waypoints { get; } = new List<Waypoint>();
	}

	// Holds a scene's waypoint set; the set is known by its object's name.
	public class WaypointRig : MonoBehaviour
	{
		public WaypointSet WaypointSet { get; } = new WaypointSet();
	}
}

namespace RAIN.Navigation
{
	public class NavigationManager
	{
		public static NavigationManager Instance { get; } = new NavigationManager();

		// That set of the loaded scene, or null.
		public WaypointSet GetWaypointSet(string name)
		{
			GameObject holder = name == null ? null : GameObject.Find(name);
			WaypointRig rig = holder ? holder.GetComponent<WaypointRig>() : null;
			return rig == null ? null : rig.WaypointSet;
		}
	}
}

namespace RAIN.Entities { }
namespace RAIN.Serialization { }
namespace RAIN.Navigation.NavMesh { }
namespace RAIN.BehaviorTrees { }
namespace RAIN.Representation { }
namespace RAIN.Minds { }
namespace RAIN.Perception.Sensors { }
namespace RAIN.Locomotion { }
