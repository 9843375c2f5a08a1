/*
 * Builds the game's content for Engine.Boot. BuildList gives the scenes in build order, each an
 * action that creates that scene's objects when Engine loads it. Assets registers the soldier and
 * sniper templates, the bullet and muzzle prefabs and the sound clips under their resource paths.
 * Boot calls Assets before the first scene, and Engine.Asset takes those objects out of the scene
 * lists, so unloads leave them alone and no frame runs their scripts. Make and Box are the helpers
 * that place objects and give them the box colliders Engine's collision check uses.
 */
using System;
using System.Collections.Generic;
using RAIN.Core;
using RAIN.Navigation.Waypoints;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// What the Unity project holds besides the scripts: the build list of scenes, what each scene
	/// contains, and the prefabs and placeholder resources that the scripts load.
	/// </summary>
	public static class Scenes
	{
		static readonly string[] Modes = { "Eliminate", "Defend", "Servive", "Sniper", "Time" };
		static readonly string[] Sounds = { "missionfailed", "missionCompleted", "enemiesComing", "killSnipers", "rifle", "enemyDown", "eliminate", "defend", "survive", "snipers", "time", "shotgun" };

		/// <summary>
		/// A scene's index in this list is its level number: Level0 is 0, the modes follow in Modes
		/// order with missions 1 to 6, so Defend1 is 7 and Time6 is 30, then Next is 31,
		/// NextMission 32 and Test 33.
		/// </summary>
		public static List<KeyValuePair<string, Action>> BuildList()
		{
			var scenes = new List<KeyValuePair<string, Action>> { new KeyValuePair<string, Action>("Level0", MainMenu) };
			foreach (string mode in Modes)
				for (int mission = 1; mission <= 6; mission++)
					scenes.Add(new KeyValuePair<string, Action>(mode + mission, () => Mission(mode == "Defend")));
			scenes.Add(new KeyValuePair<string, Action>("Next", () => Make("Loading", 0, 0, 0).AddComponent<interloadin>()));
			scenes.Add(new KeyValuePair<string, Action>("NextMission", () => Make("NextMission", 0, 0, 0).AddComponent<NextLevelScript>()));
			scenes.Add(new KeyValuePair<string, Action>("Test", DebugMenu));
			return scenes;
		}

		public static void Assets()
		{
			for (int n = 1; n <= 3; n++)
				Engine.Asset("Soldier" + n, Soldier("Soldier" + n));
			// Soldier4 and Soldier5 differ only in the sniper script they carry, chosen by the
			// second argument.
			Engine.Asset("Soldier4", Sniper("Soldier4", true));
			Engine.Asset("Soldier5", Sniper("Soldier5", false));
			GameObject bullet = Make("bullet", 0, 0, 0);
			// This 0.1-sided box is what Engine sweeps against other boxes as the bullet moves.
			Box(bullet, new Vector3(0, 0, 0), new Vector3(0.1f, 0.1f, 0.1f));
			bullet.AddComponent<BulletMove>();
			Engine.Asset("_prefabs/bullet", bullet);
			Engine.Asset("_prefabs/Muzzle", Make("Muzzle", 0, 0, 0));
			foreach (string sound in Sounds)
				Engine.Asset("Sounds/" + sound, new AudioClip { name = sound });
		}

		static void MainMenu()
		{
			GameObject menu = Make("MainMenu", 0, 0, 0);
			menu.AddComponent<Level0>();
			menu.AddComponent<LevelManagement>();
			menu.AddComponent<SetFPS>();
			menu.AddComponent<asd>();
		}

		static void DebugMenu()
		{
			GameObject test = Make("Test", 0, 0, 0);
			test.AddComponent<Test>();
			test.AddComponent<testheyzap>();
			test.AddComponent<StartAppBackPlugin>();
		}

		// The player stands at the origin, his centre 1 above the ground; the snipers' points are as
		// high, so that a sniper's shot along its muzzle flies at him. Route n comes from its corner
		// of the map past the player to the point where the DefendZone of the Defend levels lies; the
		// wall covers route 1 only.
		static void Mission(bool defend)
		{
			GameObject controls = Make("Controls", 0, 0, 0);
			GameObject master = Make("GameMaster", 0, 0, 0);
			GameMaster waves = master.AddComponent<GameMaster>();
			waves.sniperSpawn1 = Make("SniperSpawn1", -20, 1, 40);
			waves.sniperSpawn2 = Make("SniperSpawn2", 20, 1, 40);
			Make("SniperRoute1", -14, 1, 26);
			Make("SniperRoute2", 14, 1, 26);
			// PlayerHealth and PauseResume both point at the same empty Controls object.
			master.AddComponent<PlayerHealth>().controlCFPP = controls;
			master.AddComponent<PauseResume>().cppp = controls;
			master.AddComponent<StartSoundPlaying>();
			master.AddComponent<AudioSource>();
			master.AddComponent<ViewFPS>();
			master.AddComponent<Demo>();

			GameObject player = Make("FPS Character", 0, 1, 0);
			player.tag = "Player";
			Box(player, new Vector3(0, 0, 0), new Vector3(1, 2, 1));
			player.AddComponent<FirstPersonCharacter>();
			player.AddComponent<PlayerScript>();
			// Make adds the offset to the parent's position, so with the player at (0, 1, 0) the
			// Weapons object sits at (0.3, 2.4, 0.5).
			Make("Weapons", 0.3f, 1.4f, 0.5f, player.transform).AddComponent<WeaponSystem>();

			// The sign pairs pick each route's corner: route 1 is (-x, +z), 2 is (+x, +z), 3 is
			// (-x, -z) and 4 is (+x, -z), so SpawnPoint1 lies at (-30, 0, 30) and Near1 at (-29,
			// 0, 29).
			int[] xSide = { -1, 1, -1, 1 }, zSide = { 1, 1, -1, -1 };
			for (int n = 0; n < 4; n++)
			{
				Make("SpawnPoint" + (n + 1), 30 * xSide[n], 0, 30 * zSide[n]);
				Make("Near" + (n + 1), 29 * xSide[n], 0, 29 * zSide[n]);
				WaypointSet route = Make("WaypointRoute" + (n + 1), 0, 0, 0).AddComponent<WaypointRig>().WaypointSet;
				// Route 1 thus runs (-27, 0, 27), (-22, 0, 22) down to (-4, 0, 4), then (0, 0, -3)
				// and (0, 0, -8); its step 8 lands under the wall's centre at (-8, 1, 8).
				foreach (int step in new[] { 27, 22, 17, 12, 8, 4 })
					route.Waypoints.Add(new Waypoint { position = new Vector3(step * xSide[n], 0, step * zSide[n]) });
				route.Waypoints.Add(new Waypoint { position = new Vector3(0, 0, -3) });
				route.Waypoints.Add(new Waypoint { position = new Vector3(0, 0, -8) });
			}

			GameObject wall = Make("Wall", -8, 1, 8);
			wall.tag = "Wall";
			Box(wall, new Vector3(0, 0, 0), new Vector3(2, 3, 2));
			if (defend)
			{
				// The 6 by 2 by 6 box spans x from -3 to 3 and z from -11 to -5, so it holds every
				// route's last waypoint (0, 0, -8).
				GameObject zone = Make("DefendZone", 0, 1, -8);
				Box(zone, new Vector3(0, 0, 0), new Vector3(6, 2, 6));
				zone.AddComponent<DestroySoldierScript>();
			}
		}

		static GameObject Soldier(string name)
		{
			GameObject soldier = Make(name, 0, 0, 0);
			soldier.tag = "Soldier";
			// Raised by 1.29 and 2.74 tall, the box spans y from -0.08 to 2.66 relative to the
			// soldier's origin.
			Box(soldier, new Vector3(0.08f, 1.29f, 0.1f), new Vector3(1f, 2.74f, 0.78f));
			soldier.AddComponent<Nearest>();
			// AIRig runs these actions in the order added, Start on its first frame and Execute
			// every frame, before walking the body along its path.
			AIRig rig = soldier.AddComponent<AIRig>();
			rig.AI.Mind.Add(new AllocatingRoutes());
			rig.AI.Mind.Add(new TakeCover());
			rig.AI.Mind.Add(new ReduceCollider());
			rig.AI.Mind.Add(new EnemyAttack());
			soldier.AddComponent<SoldierScript>();
			soldier.AddComponent<behaviour>();
			GameObject gun = Make("Gun", 0.3f, 1.4f, 0.8f, soldier.transform);
			gun.AddComponent<Attacking>();
			// When the template is copied, AIRig remaps this memory entry, so each copy's "muzzle"
			// is its own Gun rather than the template's.
			rig.AI.WorkingMemory.SetItem("muzzle", gun);
			return soldier;
		}

		static GameObject Sniper(string name, bool first)
		{
			GameObject sniper = Make(name, 0, 0, 0);
			sniper.tag = "Enemy";
			Box(sniper, new Vector3(0, 0, 0), new Vector3(1, 2, 1));
			sniper.AddComponent<Animation>();
			GameObject muzzle = Make("muzzle", 0, 0, 0.8f, sniper.transform);
			// Both sniper kinds share the box, the Animation and a muzzle 0.8 ahead of the body.
			if (first)
				sniper.AddComponent<SniperScript>().muzzle = muzzle;
			else
				sniper.AddComponent<SniperScript2>().muzzle = muzzle;
			sniper.AddComponent<SoldierScriptForSniper>();
			return sniper;
		}

		static GameObject Make(string name, float x, float y, float z, Transform parent = null)
		{
			GameObject made = new GameObject(name);
			made.transform.parent = parent;
			// The offset is added along the world axes and is not turned by the parent's rotation;
			// it is set after parenting, so the result is a world position.
			made.transform.position = (parent == null ? Vector3.zero : parent.position) + new Vector3(x, y, z);
			return made;
		}

		static void Box(GameObject holder, Vector3 center, Vector3 size)
		{
			// Box colliders are the only shape Engine's sweep tests; center shifts the box from
			// the object's position.
			BoxCollider box = holder.AddComponent<BoxCollider>();
			box.center = center;
			box.size = size;
		}
	}
}
