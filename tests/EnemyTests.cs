/*
 * Plays the Eliminate1, Sniper1 and Test scenes through Play's scripted wait, key and send
 * commands, then checks enemy behaviour by reading positions, RAIN working memory, playing
 * animation clips, health bar width and the text each Do call returns. Fire spawns a bullet prefab
 * aimed by LookRotation and lets it fly briefly, so a test can tell from whether the bullet still
 * exists that it hit something. Each test starts its own scene first, so the waits add up from
 * that start.
 */
using System.Collections.Generic;
using RAIN.Core;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>Soldiers, snipers, bullets, cluster fragments and the player's look clamp.</summary>
	public class EnemyTests : Play
	{
		/// <summary>
		/// Goes through AIRig to the RAIN working memory, where the soldier's behaviour keeps the
		/// items the tests read: path, Timer, attack and NextPoint.
		/// </summary>
		static Memory MemoryOf(GameObject soldier) { return soldier.GetComponent<AIRig>().AI.WorkingMemory; }

		/// <summary>
		/// Clones the bullet prefab at from, turned to face toward; the 0.2-second wait gives it
		/// time to fly and strike before the caller tests whether it is gone.
		/// </summary>
		static GameObject Fire(Vector3 from, Vector3 toward)
		{
			GameObject bullet = (GameObject)Object.Instantiate(Resources.Load("_prefabs/bullet", typeof(GameObject)), from, Quaternion.LookRotation(toward - from));
			Do("wait 0.2");
			return bullet;
		}

		[Fact]
		public void Job17_SoldiersTakeTheNearestRouteTakeCoverAndAttack()
		{
			Start("Eliminate1");
			// At 7 seconds the first Soldier3 clone exists and has chosen WaypointRoute1; its
			// collider size is compared through Vector3 equality, which allows a difference under
			// 1e-5.
			Do("wait 7");
			GameObject first = GameObject.Find("Soldier3(Clone)");
			Assert.Equal("WaypointRoute1", MemoryOf(first).GetItem<string>("path"));
			Assert.Equal(new Vector3(1f, 2.74f, 0.78f), first.GetComponent<BoxCollider>().size);
			Do("wait 3");
			// Three seconds later a second Soldier3 clone has appeared and taken the other route.
			Assert.Equal("WaypointRoute2", MemoryOf(All("Soldier3(Clone)")[1]).GetItem<string>("path"));

			Do("wait 1.6");
			// At 11.6 seconds the first soldier is within 0.8 of the cover point (-22, 0, 22),
			// waiting with a Timer of 2 to 8 and attack false; the equal position a second later
			// shows it holds still.
			Vector3 cover = first.transform.position;
			Assert.True(Vector3.Distance(cover, new Vector3(-22, 0, 22)) < 0.8f);
			Assert.InRange(MemoryOf(first).GetItem<float>("Timer"), 2f, 8f);
			Assert.False(MemoryOf(first).GetItem<bool>("attack"));
			Do("wait 1");
			Assert.Equal(cover, first.transform.position);
			// After 12.5 more seconds it attacks, aims for one of two points and has moved off
			// cover toward them, past x -17 and under z 17.
			Do("wait 12.5");
			Assert.True(MemoryOf(first).GetItem<bool>("attack"));
			Assert.Contains(MemoryOf(first).GetItem<Vector3>("NextPoint"), new[] { new Vector3(-12, 0, 12), new Vector3(-8, 0, 8) });
			Assert.True(first.transform.position.x > -17 && first.transform.position.z < 17);
		}

		[Fact]
		public void Job18_AttackingSoldiersFireBurstsAtThePlayer()
		{
			Start("Eliminate1");
			// No rifle sound for the first 12 seconds; then 130 steps of 0.1 second gather the
			// screen text and the number of live bullets at each step.
			Assert.DoesNotContain("sound: rifle", Do("wait 12"));
			var seen = new HashSet<int>();
			string fired = "";
			for (int step = 0; step < 130; step++)
			{
				fired += Do("wait 0.1");
				seen.Add(All("bullet(Clone)").Count);
			}
			Assert.Contains("sound: rifle", fired);
			// A zero among several different counts shows bullets come in bursts with gaps rather
			// than without pause.
			Assert.Contains(0, seen);
			Assert.True(seen.Count > 1);
			Assert.NotEmpty(All("Muzzle(Clone)"));
		}

		[Fact]
		public void Job19_SnipersWalkToTheirPointThenFireAndReload()
		{
			Prefs("Weapon1Equiped5=1");
			Start("Sniper1");
			Do("wait 5");
			GameObject sniper = GameObject.Find("Soldier4(Clone)");
			Assert.True(sniper.GetComponent<Animation>().IsPlaying("walk"));
			var seen = new HashSet<string>();
			for (int step = 0; step < 350; step++)
			{
				Do("wait 0.1");
				// Each step Soldier1 is sent HitBullet while it exists, and the clips Soldier4 and
				// Soldier5 are playing are recorded, over 35 seconds in all.
				if (GameObject.Find("Soldier1(Clone)"))
					Do("send Soldier1(Clone) HitBullet");
				foreach (string clip in new[] { "walk", "shooting", "reload" })
					if (GameObject.Find("Soldier5(Clone)") && GameObject.Find("Soldier5(Clone)").GetComponent<Animation>().IsPlaying(clip))
						seen.Add("Soldier5 " + clip);
				foreach (string clip in new[] { "shooting", "reload" })
					if (sniper.GetComponent<Animation>().IsPlaying(clip))
						seen.Add("Soldier4 " + clip);
			}
			Assert.False(sniper.GetComponent<SniperScript>().movingTowardsSpawnPoint);
			Assert.True(Vector3.Distance(sniper.transform.position, GameObject.Find("SniperRoute1").transform.position) < 1);
			// The sorted set must hold all five entries, so both snipers shot and reloaded and
			// Soldier5 was also seen walking.
			Assert.Equal(new[] { "Soldier4 reload", "Soldier4 shooting", "Soldier5 reload", "Soldier5 shooting", "Soldier5 walk" }, new SortedSet<string>(seen));
			// The bar starts at 460 (as the wall test shows), so a narrower bar means the player
			// was hit.
			Assert.True(Find<PlayerHealth>("GameMaster").healthBarR.width < 460);
		}

		[Fact]
		public void Job20_BulletsHurtThePlayerPassEnemiesAndExpire()
		{
			Start("Eliminate1");
			PlayerHealth health = Find<PlayerHealth>("GameMaster");
			// The sniper stands between the firing point at z 12 and the origin; the bullet is
			// gone, the sniper still exists and the bar fell from 460 to 452, so the bullet passed
			// the enemy and hit the player.
			GameObject sniper = (GameObject)Object.Instantiate(Resources.Load("Soldier4", typeof(GameObject)), new Vector3(0, 1, 6), Quaternion.identity);
			GameObject bullet = Fire(new Vector3(0, 1, 12), new Vector3(0, 1, 0));
			Assert.False(bullet);
			Assert.True(sniper);
			Assert.Equal(452, health.healthBarR.width);

			// Fired away along x it hits nothing: still present 1.8 seconds after spawning (0.2 +
			// 1.6), gone by 2.1, so it expires on its own in between.
			GameObject stray = Fire(new Vector3(5, 1, 0), new Vector3(10, 1, 0));
			Do("wait 1.6");
			Assert.True(stray);
			Do("wait 0.3");
			Assert.False(stray);
		}

		[Fact]
		public void Job20_BulletsBreakTheWallOnlyWhileThePlayerCrouches()
		{
			Start("Eliminate1");
			GameObject wall = GameObject.Find("Wall");
			// Standing, a shot from (-14, 1, 14) toward the origin is spent and the Wall survives;
			// once key C sets ToggleHeight the same shot breaks it, and the bar stays 460.
			Assert.False(Fire(new Vector3(-14, 1, 14), new Vector3(0, 1, 0)));
			Assert.True(wall);
			Do("key C");
			Assert.True(Find<FirstPersonCharacter>("FPS Character").ToggleHeight);
			Assert.False(Fire(new Vector3(-14, 1, 14), new Vector3(0, 1, 0)));
			Assert.False(wall);
			Assert.Equal(460, Find<PlayerHealth>("GameMaster").healthBarR.width);
		}

		[Fact]
		public void Job22_ClusterFragmentsExplodeOnImpactButNotOnEachOther()
		{
			Start("Test");
			GameObject explosion = new GameObject("Explosion");
			var fragments = new List<GameObject>();
			// Both fragments start overlapping at the origin; after 0.5 seconds they are 2 to 3
			// units out with no Explosion clone, so touching each other does not set them off.
			for (int n = 0; n < 2; n++)
			{
				GameObject fragment = new GameObject("Fragment");
				fragment.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
				fragment.AddComponent<BombFragment>().explosion = explosion;
				fragments.Add(fragment);
			}
			Do("wait 0.5");
			Assert.Empty(All("Explosion(Clone)"));
			Assert.All(fragments, f => Assert.InRange(f.transform.position.magnitude, 2f, 3f));

			// A 10-unit crate at the origin reaches both fragments, so each makes one Explosion
			// clone and is destroyed.
			GameObject crate = new GameObject("Crate");
			crate.AddComponent<BoxCollider>().size = new Vector3(10, 10, 10);
			Do("wait 0.1");
			Assert.Equal(2, All("Explosion(Clone)").Count);
			Assert.All(fragments, f => Assert.False(f));
		}

		[Fact]
		public void Job23_PlayerLookIsSnappedBackFromTheBackArc()
		{
			Start("Eliminate1");
			Transform player = GameObject.Find("FPS Character").transform;
			// A yaw of 120 lies in the back arc and is snapped to 0 within 0.1 second; 30 and 300
			// are outside it and kept, compared to three decimals.
			player.localEulerAngles = new Vector3(0, 120, 0);
			Do("wait 0.1");
			Assert.Equal(0, player.localEulerAngles.y, 3);
			foreach (float kept in new[] { 30f, 300f })
			{
				player.localEulerAngles = new Vector3(0, kept, 0);
				Do("wait 0.1");
				Assert.Equal(kept, player.localEulerAngles.y, 3);
			}
		}
	}
}
