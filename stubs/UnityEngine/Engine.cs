// Stand-in for Unity's player loop, which the example drives in place of the engine: the build
// list of scenes, the frame in Unity's order, coroutines, box collisions, keys, and the GUI kept as
// a text screen whose buttons can be clicked. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resumeAt;
			public int frame;
		}

		static List<KeyValuePair<string, Action>> buildList = new List<KeyValuePair<string, Action>>();
		static int pendingLoad = -1;
		static int frameCount;
		static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<string, List<GameObject>> byName = new Dictionary<string, List<GameObject>>();
		internal static readonly Dictionary<string, List<GameObject>> byTag = new Dictionary<string, List<GameObject>>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<BoxCollider> colliders = new List<BoxCollider>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static List<string> drawing = new List<string>();
		static List<(string label, int occurrence)> buttons = new List<(string, int)>(), shownButtons = new List<(string, int)>();
		static (string label, int occurrence)? click;

		internal static double time;
		internal static double levelTime;
		internal static float deltaTime;
		internal static float timeScale = 1;
		internal static int targetFrameRate;
		internal static int loadedLevel;

		/// <summary>Sounds, ads, opened addresses and scene loads since the caller last cleared it.</summary>
		public static readonly List<string> Events = new List<string>();
		/// <summary>The last frame's GUI, one line per call.</summary>
		public static IReadOnlyList<string> Screen { get; private set; } = new List<string>();
		public static bool QuitRequested { get; internal set; }
		public static string LoadedScene { get { return buildList[loadedLevel].Key; } }
		/// <summary>
		/// In this stub every frame lasts exactly 1/targetFrameRate seconds, or 1/30 when none is
		/// set, times timeScale, unlike Unity, which measures deltaTime from the real time elapsed.
		/// </summary>
		internal static float FrameLength { get { return 1f / (targetFrameRate > 0 ? targetFrameRate : 30); } }

		/// <summary>Starts afresh: registers the assets, loads the first scene and runs its first frame.</summary>
		public static void Boot(List<KeyValuePair<string, Action>> scenes, Action registerAssets, string firstScene)
		{
			Unload();
			assets.Clear();
			Events.Clear();
			Screen = new List<string>();
			buildList = scenes;
			time = 0;
			frameCount = 0;
			timeScale = 1;
			targetFrameRate = 0;
			QuitRequested = false;
			PlayerPrefs.Reload();
			registerAssets();
			int first = firstScene == null ? 0 : SceneIndex(firstScene);
			if (first < 0)
				throw new ArgumentException("no scene " + firstScene + " in the build list");
			LoadNow(first);
			Frame();
		}

		public static void Asset(string path, Object asset)
		{
			if (asset is GameObject go)
				MakeAsset(go);
			assets[path] = asset;
		}

		static void MakeAsset(GameObject go)
		{
			go.isAsset = true;
			objects.Remove(go);
			byName.GetValueOrDefault(go.name)?.Remove(go);
			byTag.GetValueOrDefault(go.tag)?.Remove(go);
			behaviours.RemoveAll(b => b.gameObject == go);
			colliders.RemoveAll(c => c.gameObject == go);
			foreach (Transform child in go.transform.children)
				MakeAsset(child.gameObject);
		}

		internal static int SceneIndex(string name) { return buildList.FindIndex(s => s.Key == name); }

		internal static void RequestLoad(int index)
		{
			if (index >= 0 && index < buildList.Count)
				pendingLoad = index;
			else
				Debug.Log("Level " + index + " couldn't be loaded because it is not in the build list");
		}

		static void Unload()
		{
			foreach (GameObject go in objects)
				go.destroyed = true;
			objects.Clear();
			byName.Clear();
			byTag.Clear();
			behaviours.Clear();
			colliders.Clear();
			routines.Clear();
			touching.Clear();
			// A scene load here also drops held and pressed keys, unlike Unity, whose input state
			// carries across a scene load.
			held.Clear();
			down.Clear();
			up.Clear();
			click = null;
		}

		static void LoadNow(int index)
		{
			pendingLoad = -1;
			Unload();
			loadedLevel = index;
			levelTime = 0;
			Events.Add("scene: " + buildList[index].Key);
			buildList[index].Value();
		}

		/// <summary>One frame: Start, Update, coroutines, collisions, LateUpdate, OnGUI, destroys, a scene load.</summary>
		public static void Frame()
		{
			frameCount++;
			deltaTime = FrameLength * timeScale;
			time += deltaTime;
			levelTime += deltaTime;
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.started && Live(b))
				{
					b.started = true;
					Call(b, "Start");
				}
			Broadcast("Update");
			RunRoutines();
			// Collisions are reported after Update and coroutines here, unlike Unity, which sends
			// OnCollisionEnter from its physics step before Update.
			Collide();
			Broadcast("LateUpdate");
			drawing = new List<string>();
			buttons = new List<(string, int)>();
			// OnGUI runs once a frame in this stub, unlike Unity, which calls it once per GUI
			// event, several times a frame.
			Broadcast("OnGUI");
			click = null;
			Screen = drawing;
			shownButtons = buttons;
			DestroyDue();
			if (pendingLoad >= 0)
				LoadNow(pendingLoad);
			down.Clear();
			up.Clear();
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Ceiling(seconds / FrameLength - 1e-4);
			for (int i = 0; i < frames && !QuitRequested; i++)
				Frame();
		}

		/// <summary>The key goes down (and is held) in one frame and comes up in the next.</summary>
		public static void Press(KeyCode key)
		{
			down.Add(key);
			held.Add(key);
			Frame();
			held.Remove(key);
			up.Add(key);
			Frame();
		}

		/// <summary>Button n of the screen (from 1), or the first one with that text, returns true in the next frame.</summary>
		public static bool Click(string target)
		{
			int index;
			string label = Normalize(target);
			if (int.TryParse(target, out index) && index >= 1 && index <= shownButtons.Count)
				click = shownButtons[index - 1];
			else if (shownButtons.Any(b => b.label == label))
				click = shownButtons.First(b => b.label == label);
			else
				return false;
			return true;
		}

		static bool Live(Component c) { return c.gameObject.activeInHierarchy && !c.gameObject.isAsset; }

		static void Broadcast(string method)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && Live(b))
					Call(b, method);
		}

		// Runs the method if the script has one taking these arguments. A script's exception goes to
		// the player log and the frame goes on, as in Unity.
		internal static bool Call(MonoBehaviour b, string method, params object[] args)
		{
			MethodInfo m;
			if (!methods.TryGetValue((b.GetType(), method), out m))
			{
				m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
				methods[(b.GetType(), method)] = m;
			}
			if (m == null)
				return false;
			try
			{
				m.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
			return true;
		}

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static void Rename(Object o, string oldName, string newName) { Reindex(byName, o, oldName, newName); }
		internal static void Retag(GameObject go, string oldTag, string newTag) { Reindex(byTag, go, oldTag, newTag); }

		static void Reindex(Dictionary<string, List<GameObject>> index, Object o, string oldKey, string newKey)
		{
			GameObject go = o as GameObject;
			if (go == null || go.isAsset)
				return;
			index.GetValueOrDefault(oldKey)?.Remove(go);
			if (!index.ContainsKey(newKey))
				index[newKey] = new List<GameObject>();
			index[newKey].Add(go);
		}

		internal static GameObject Find(Dictionary<string, List<GameObject>> index, string key)
		{
			List<GameObject> found;
			if (index.TryGetValue(key, out found))
				foreach (GameObject go in found)
					if (go.activeInHierarchy)
						return go;
			return null;
		}

		internal static void Attach(Component c)
		{
			if (c is MonoBehaviour b)
				behaviours.Add(b);
			if (c is BoxCollider box)
				colliders.Add(box);
		}

		// Like Unity's serializer: a public GUIStyle or Texture2D left empty gets a blank one named
		// after the field.
		internal static void FillPlaceholders(Component c)
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.GetValue(c) == null && f.FieldType == typeof(GUIStyle))
					f.SetValue(c, new GUIStyle { name = f.Name });
				else if (f.GetValue(c) == null && f.FieldType == typeof(Texture2D))
					f.SetValue(c, new Texture2D { name = f.Name });
		}

		// Copies a whole hierarchy; references into it point at the copy's own parts.
		internal static GameObject CloneHierarchy(GameObject original)
		{
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var copies = new List<Component>();
			GameObject root = CopyObject(original, null, map, copies);
			Func<object, object> remap = o => o != null && map.TryGetValue(o, out object copy) ? copy : o;
			foreach (Component c in copies)
			{
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (typeof(Object).IsAssignableFrom(f.FieldType))
							f.SetValue(c, remap(f.GetValue(c)));
				c.Cloned(remap);
				Attach(c);
			}
			root.name = original.name + "(Clone)";
			return root;
		}

		static GameObject CopyObject(GameObject original, Transform parent, Dictionary<object, object> map, List<Component> copies)
		{
			GameObject go = new GameObject();
			Transform t = new Transform { gameObject = go };
			t.CopyLocal(original.transform);
			go.components.Add(t);
			map[original] = go;
			map[original.transform] = t;
			foreach (Component c in original.components.Skip(1))
			{
				Component copy = c.Copy();
				copy.gameObject = go;
				if (copy is MonoBehaviour b)
					b.started = false;
				go.components.Add(copy);
				map[c] = copy;
				copies.Add(copy);
			}
			go.activeSelf = original.activeSelf;
			Register(go);
			go.name = original.name;
			go.tag = original.tag;
			if (parent != null)
				t.Attach(parent);
			foreach (Transform child in original.transform.children)
				CopyObject(child.gameObject, t, map, copies);
			return go;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			var r = new Routine { owner = owner, steps = steps, frame = frameCount };
			if (Step(r))
				routines.Add(r);
		}

		static bool Step(Routine r)
		{
			try
			{
				if (!r.steps.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				return false;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.resumeAt = time + (wait == null ? 0 : wait.seconds);
			return true;
		}

		// WaitForSeconds counts game time, so a wait started with time stopped never ends.
		static void RunRoutines()
		{
			foreach (Routine r in routines.ToArray())
				if (r.owner.gameObject.destroyed)
					routines.Remove(r);
				else if (r.frame != frameCount && Live(r.owner) && time + 1e-6 >= r.resumeAt && !Step(r))
					routines.Remove(r);
		}

		static (BoxCollider, BoxCollider) Pair(BoxCollider a, BoxCollider b)
		{
			return a.GetHashCode() < b.GetHashCode() ? (a, b) : (b, a);
		}

		// A box that moved is swept from last frame's place; at its first contact with another box
		// both objects hear of it, once while they touch.
		static void Collide()
		{
			List<BoxCollider> live = colliders.Where(c => Live(c)).ToList();
			var hits = new List<(float t, BoxCollider mover, BoxCollider other, Vector3 point)>();
			foreach (BoxCollider a in live)
			{
				Vector3 now = a.transform.position;
				if (!a.placed)
				{
					a.placed = true;
					a.lastPosition = now;
				}
				if (now == a.lastPosition)
					continue;
				foreach (BoxCollider b in live)
				{
					if (b.gameObject == a.gameObject || touching.Contains(Pair(a, b)))
						continue;
					float t = Sweep(a.lastPosition + a.center, now + a.center, a.size, b.transform.position + b.center, b.size);
					if (t >= 0)
						hits.Add((t, a, b, a.lastPosition + (now - a.lastPosition) * t));
				}
			}
			foreach (var hit in hits.OrderBy(h => h.t))
			{
				if (touching.Contains(Pair(hit.mover, hit.other)) || hit.mover.gameObject.destroyAt <= time)
					continue;
				touching.Add(Pair(hit.mover, hit.other));
				Touch(hit.mover.gameObject, new Collision(hit.other, hit.point));
				Touch(hit.other.gameObject, new Collision(hit.mover, hit.point));
			}
			// Pairs that no longer overlap are dropped without a message; this stub sends no
			// OnCollisionStay or OnCollisionExit, which Unity does.
			touching.RemoveWhere(p => !Live(p.Item1) || !Live(p.Item2) ||
				Sweep(p.Item1.transform.position + p.Item1.center, p.Item1.transform.position + p.Item1.center, p.Item1.size,
					p.Item2.transform.position + p.Item2.center, p.Item2.size) < 0);
			foreach (BoxCollider a in live)
				a.lastPosition = a.transform.position;
		}

		static void Touch(GameObject go, Collision collision)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour b && Live(b))
					Call(b, "OnCollisionEnter", collision);
		}

		// The first fraction (0 to 1) of the move from p0 to p1 at which a box of size sa meets the
		// box of size sb at cb, or -1.
		static float Sweep(Vector3 p0, Vector3 p1, Vector3 sa, Vector3 cb, Vector3 sb)
		{
			float enter = 0, leave = 1;
			float[] from = { p0.x, p0.y, p0.z }, to = { p1.x, p1.y, p1.z }, centre = { cb.x, cb.y, cb.z };
			float[] reach = { (sa.x + sb.x) / 2, (sa.y + sb.y) / 2, (sa.z + sb.z) / 2 };
			for (int i = 0; i < 3; i++)
			{
				float d = to[i] - from[i];
				if (Math.Abs(d) < 1e-7f)
				{
					if (Math.Abs(from[i] - centre[i]) > reach[i])
						return -1;
					continue;
				}
				float t1 = (centre[i] - reach[i] - from[i]) / d, t2 = (centre[i] + reach[i] - from[i]) / d;
				enter = Math.Max(enter, Math.Min(t1, t2));
				leave = Math.Min(leave, Math.Max(t1, t2));
			}
			return enter <= leave ? enter : -1;
		}

		static void DestroyDue()
		{
			List<GameObject> due = objects.Where(go => go.destroyAt <= time + 1e-6).ToList();
			if (due.Count == 0)
				return;
			foreach (GameObject go in due)
				MarkDestroyed(go);
			foreach (GameObject go in due)
				go.transform.Detach();
			objects.RemoveAll(go => go.destroyed);
			foreach (List<GameObject> list in byName.Values.Concat(byTag.Values))
				list.RemoveAll(go => go.destroyed);
			behaviours.RemoveAll(b => b.gameObject.destroyed);
			colliders.RemoveAll(c => c.gameObject.destroyed);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Transform child in go.transform.children)
				MarkDestroyed(child.gameObject);
		}

		// The GUI calls of this frame, kept as text.
		internal static string Normalize(string text) { return Regex.Replace(text ?? "", @"\s+", " ").Trim(); }

		internal static void Draw(string line) { drawing.Add(line); }

		/// <summary>
		/// This stub's button returns true only in the frame after Click chose this label and
		/// occurrence, not on a mouse event as Unity's GUI.Button does; an empty label takes the
		/// style's name so it can still be clicked.
		/// </summary>
		internal static bool Button(string text, GUIStyle style)
		{
			string label = Normalize(text);
			if (label.Length == 0 && style != null)
				label = style.name;
			var id = (label, buttons.Count(b => b.label == label) + 1);
			buttons.Add(id);
			drawing.Add("[" + buttons.Count + "] " + label);
			if (click == id)
			{
				click = null;
				return true;
			}
			return false;
		}
	}
}
