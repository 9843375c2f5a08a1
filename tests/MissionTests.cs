/*
 * Drives mission scenes through the Play helpers: each test seeds saved values with Prefs, loads a
 * scene with Start, then issues text commands such as wait, send, key and click through Do,
 * asserting on the report text those calls return and on live components read back through Find
 * and All. Prefs must come before Start, because it writes the file the game reads when it starts;
 * Prefs with no arguments empties that file. Tests run one after another because the game and its
 * prefs file are shared.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>A mission scene: waves, kills and rewards, its end, damage, time and defend limits, pause, quit, sounds.</summary>
	public class MissionTests : Play
	{
		/// <summary>
		/// Both properties look up the same GameMaster object, each for a different component, and
		/// search again on every access, so they follow whichever scene Start loaded last.
		/// </summary>
		static PlayerHealth Health { get { return Find<PlayerHealth>("GameMaster"); } }
		static GameMaster Waves { get { return Find<GameMaster>("GameMaster"); } }

		static string Hit(string target, int times, string message = "HitBullet")
		{
			// Hit("X", 3) sends three identical messages and joins their reports into one string;
			// with times zero no command is sent and the result is empty.
			return Do(Enumerable.Repeat("send " + target + " " + message, times).ToArray());
		}

		// Eliminate1 with the M9 in hand: each of the four soldiers is shot as it comes.
		static string WinEliminate1()
		{
			// The first soldier is up at 7 seconds; the later gaps of 3, 4 and 4 seconds meet the
			// next three, each shot three times, and the last 4-second wait lets the win register,
			// 22 seconds in all.
			string played = Do("wait 7") + Hit("Soldier3(Clone)", 3);
			foreach (string gap in new[] { "3", "4", "4" })
				played += Do("wait " + gap) + Hit("Soldier3(Clone)", 3);
			return played + Do("wait 4");
		}

		[Fact]
		public void Job8_EliminateWaveSpawnsSoldiersAtTheSpawnPointsWithAnAlert()
		{
			Start("Eliminate1");
			// No soldier exists before any time passes, so the first wave comes only from the
			// 7-second wait.
			Assert.Empty(All("Soldier3(Clone)"));
			Assert.Contains("sound: enemiesComing", Do("wait 7"));
			GameObject first = All("Soldier3(Clone)").Single();
			Assert.True(Vector3.Distance(first.transform.position, GameObject.Find("SpawnPoint1").transform.position) < 2);
			Do("wait 11");
			Assert.Equal(4, All("Soldier3(Clone)").Count);
			// Another 22 seconds with no new alert and still four soldiers shows that the wave
			// stops at four.
			Assert.DoesNotContain("enemiesComing", Do("wait 22"));
			Assert.Equal(4, All("Soldier3(Clone)").Count);
		}

		[Fact]
		public void Job8_EachModeSpawnsOnItsOwnSchedule()
		{
			Start("Defend1");
			// Defend1 has no Soldier2 at 4.5 seconds; by 11 seconds it has four of them and one
			// Soldier3.
			Do("wait 4.5");
			Assert.Empty(All("Soldier2(Clone)"));
			Do("wait 6.5");
			Assert.Equal(4, All("Soldier2(Clone)").Count);
			Assert.Single(All("Soldier3(Clone)"));

			Start("Servive1");
			Assert.Contains("sound: enemiesComing", Do("wait 7.2"));
			Assert.Single(All("Soldier1(Clone)"));

			// Sniper spawns come 10 seconds apart, time mission spawns 7.
			foreach (var (scene, gap) in new[] { ("Sniper1", "wait 10"), ("Time1", "wait 7") })
			{
				Start(scene);
				Assert.Contains("sound: enemiesComing", Do("wait 5"));
				Assert.Single(All("Soldier4(Clone)"));
				Assert.Single(All("Soldier1(Clone)"));
				Assert.Contains("sound: killSnipers", Do(gap));
				Assert.Equal(2, All("Soldier1(Clone)").Count);
				Do(gap);
				Assert.Single(All("Soldier5(Clone)"));
				Assert.Equal(3, All("Soldier1(Clone)").Count);
			}
		}

		[Fact]
		public void Job9_KillsPayCashAndXpAndCount()
		{
			// With these prefs a single hit kills, and one kill pays 70 to 99 cash and 30 to 49
			// XP; the body is gone 1.1 seconds later.
			Prefs("Weapon1Equiped5=1", "Weapon2Equiped1=1");
			Start("Eliminate1");
			Do("wait 7");
			Assert.Contains("sound: enemyDown", Hit("Soldier3(Clone)", 1));
			Assert.Equal(1, Waves.totalEnemiesKilled);
			Assert.InRange(Health.totalCash, 70, 99);
			Assert.InRange(Health.XP, 30, 49);
			Do("wait 1.1");
			Assert.Empty(All("Soldier3(Clone)"));

			// After key Alpha2 the next soldier survives two hits and falls on the third.
			Do("wait 2", "key Alpha2");
			Hit("Soldier3(Clone)", 2);
			Assert.Equal(1, Waves.totalEnemiesKilled);
			Hit("Soldier3(Clone)", 1);
			Assert.Equal(2, Waves.totalEnemiesKilled);
			Do("key Alpha1");
			Assert.Equal(4, Find<WeaponSystem>("Weapons").weaponNo);
		}

		[Fact]
		public void Job9_HitsNeededFollowTheWeaponInHand()
		{
			// needed[i] is the hit count for weapon i+1; each pass hits both soldiers one short,
			// checks nobody died, then lands the last hit on each. For weapon 5, needed-1 is 0, so
			// the first two Hit calls send nothing.
			int[] needed = { 3, 2, 2, 2, 1 };
			for (int weapon = 0; weapon < 5; weapon++)
			{
				Prefs("Weapon1Equiped" + (weapon + 1) + "=1");
				Start("Sniper1");
				Do("wait 5");
				Hit("Soldier1(Clone)", needed[weapon] - 1);
				Hit("Soldier4(Clone)", needed[weapon] - 1);
				Assert.Equal(0, Waves.totalEnemiesKilled);
				Hit("Soldier1(Clone)", 1);
				Assert.Equal(1, Waves.totalEnemiesKilled);
				Hit("Soldier4(Clone)", 1);
				Assert.Equal(2, Waves.totalEnemiesKilled);
				Assert.True(Find<Animation>("Soldier4(Clone)").IsPlaying("death"));
			}
		}

		[Fact]
		public void Job10_WonMissionSavesRewardsOnceAndUnlocksTheNext()
		{
			// Health.totalCash holds only this mission's earnings: four kills at 70 to 99 each
			// give 280 to 396, which are added to the seeded 100 cash and 10 XP.
			Prefs("TotalCash=100", "XP=10");
			Start("Eliminate1");
			string won = WinEliminate1();
			Assert.Contains("sound: missionCompleted", won);
			Assert.Contains("Mission Completed\nTotal Cash: " + Health.totalCash + "\nXP: " + Health.XP, won);
			Assert.InRange(Health.totalCash, 4 * 70, 4 * 99);
			Assert.Equal(100 + Health.totalCash, PlayerPrefs.GetInt("TotalCash"));
			Assert.Equal(10 + Health.XP, PlayerPrefs.GetInt("XP"));
			Assert.Equal(1, PlayerPrefs.GetInt("EliminateM1"));
			// Saved cash is unchanged 5 seconds later, so the reward is written once, not on every
			// frame after the win.
			Do("wait 5");
			Assert.Equal(100 + Health.totalCash, PlayerPrefs.GetInt("TotalCash"));
			Assert.Contains("[2] Restart", Screen);
			Assert.Contains("scene: Next", Do("click Next"));
			Assert.Equal(1, PlayerPrefs.GetInt("Next"));
		}

		[Fact]
		public void Job10_ASniperLeftAliveIntoTheNextWaveDoesNotBlockTheWin()
		{
			Prefs("Weapon1Equiped5=1");
			Start("Sniper2");
			// Every second, each Soldier1 and Soldier5 takes a hit, but snipers are only hit after
			// second 50, so one survives into a later wave; the win must still come within 4
			// seconds after the 85th second.
			for (int second = 1; second <= 85; second++)
			{
				Do("wait 1");
				foreach (GameObject enemy in All("Soldier1(Clone)").Concat(All("Soldier5(Clone)")))
					enemy.SendMessage("HitBullet");
				if (second > 50)
					All("Soldier4(Clone)").ForEach(sniper => sniper.SendMessage("HitBullet"));
			}
			Assert.Contains("Mission Completed", Do("wait 4"));
		}

		[Fact]
		public void Job11_LostHealthFailsTheMission()
		{
			Start("Eliminate1");
			Do("wait 7");
			Hit("Soldier3(Clone)", 3);
			// One kill earns cash first, then 58 damage messages end the mission; the earned cash
			// is saved even though the mission is not marked done.
			string failed = Hit("GameMaster", 58, "ApplyDamage");
			Assert.Contains("Mission Failed", failed);
			Assert.Contains("sound: missionfailed", failed);
			Assert.Contains("ad: unity ads video", failed);
			Assert.Equal(Health.totalCash, PlayerPrefs.GetInt("TotalCash"));
			Assert.True(PlayerPrefs.GetInt("TotalCash") >= 70);
			Assert.Equal(0, PlayerPrefs.GetInt("EliminateM1"));
			Do("wait 2");
			// Two seconds after the failure the game is frozen, and Restart reloads the scene with
			// time running again.
			Assert.Equal(0, Time.timeScale);
			Assert.Contains("scene: Eliminate1", Do("click Restart"));
			Assert.Equal(1, Time.timeScale);
		}

		[Fact]
		public void Job12_EnemyBulletsShortenTheBars()
		{
			Start("Eliminate1");
			// 30 seconds among live soldiers with no hits sent by the test must leave the health
			// bar below its full width of 460.
			Do("wait 30");
			Assert.True(Health.healthBarR.width < 460);
		}

		[Fact]
		public void Job12_DamageFollowsTheEquippedHelmetAndArmor()
		{
			Prefs("Helmet3Equiped=1", "Armor2Equiped=1");
			Start("Eliminate1");
			Hit("GameMaster", 1, "ApplyDamage");
			// One hit with this gear leaves health 452, helmet 406, armor 388.
			Assert.Equal(new[] { 452f, 406f, 388f }, new[] { Health.healthBarR.width, Health.helmetBarR.width, Health.armorBarR.width });

			Prefs("Helmet5Equiped=1", "Armor1Equiped=1");
			Start("Eliminate1");
			// Twenty-seven hits empty the armor bar; one more then takes 10 from health, 244 to
			// 234.
			Hit("GameMaster", 27, "ApplyDamage");
			Assert.Equal(new[] { 244f, 334f, 0f }, new[] { Health.healthBarR.width, Health.helmetBarR.width, Health.armorBarR.width });
			Hit("GameMaster", 1, "ApplyDamage");
			Assert.Equal(234f, Health.healthBarR.width);

			// With no gear equipped, one hit reports health 452, helmet 415 and armor 400 in the
			// drawn bar styles.
			Prefs();
			Start("Eliminate1");
			Assert.Contains("<healthBarStyle 452>\n<helmetBarStyle 415>\n<armorBarStyle 400>", Hit("GameMaster", 1, "ApplyDamage"));
		}

		[Fact]
		public void Job13_TimeMissionCountsDownAndFailsAtZero()
		{
			Assert.Contains("Time: 120", Start("Time1"));
			Assert.Contains("Time: 115", Do("wait 5"));
			// Cutting the remaining time to half a second makes the next 1-second wait cross zero.
			Health.totalTimeForTimeLevels = 0.5f;
			Assert.Contains("Mission Failed", Do("wait 1"));
			Assert.DoesNotContain("Time:", Start("Sniper1"));
		}

		[Fact]
		public void Job13_EachTimeMissionHasItsOwnLimit()
		{
			// The trailing newline stops a limit from matching a longer number that starts with
			// the same digits.
			int[] limits = { 120, 150, 160, 160, 180, 200 };
			for (int mission = 1; mission <= 6; mission++)
				Assert.Contains("Time: " + limits[mission - 1] + "\n", Start("Time" + mission));
		}

		static List<GameObject> Soldiers() { return All("Soldier2(Clone)").Concat(All("Soldier3(Clone)")).ToList(); }

		[Fact]
		public void Job14_SoldiersReachingTheZoneAreCountedAndRemoved()
		{
			Start("Defend1");
			DestroySoldierScript zone = Find<DestroySoldierScript>("DefendZone");
			List<GameObject> before = Soldiers();
			// Up to 600 steps of 0.1 seconds, 60 seconds of game time; the snapshot is taken
			// before each wait, so once the count rises, before holds the soldiers that existed
			// just before it, and destroyed ones compare as false.
			for (int step = 0; step < 600 && zone.totalSoldier_Defend == 0; step++)
			{
				before = Soldiers();
				Do("wait 0.1");
			}
			Assert.InRange(zone.totalSoldier_Defend, 1, 2);
			Assert.Equal(zone.totalSoldier_Defend, before.Count(soldier => !soldier));
		}

		[Fact]
		public void Job14_ASoldierKilledBeforeTheZoneIsNotCounted()
		{
			Start("Defend1");
			DestroySoldierScript zone = Find<DestroySoldierScript>("DefendZone");
			// The point lies just short of the zone; the loop stops at the first soldier within
			// 0.5 of it.
			Vector3 beforeZone = new Vector3(0, 0, -3);
			GameObject killed = null;
			for (int step = 0; step < 600 && !killed; step++)
			{
				Do("wait 0.1");
				killed = Soldiers().FirstOrDefault(soldier => Vector3.Distance(soldier.transform.position, beforeZone) < 0.5f);
			}
			foreach (GameObject soldier in Soldiers())
				for (int hit = 0; hit < 3; hit++)
					soldier.SendMessage("HitBullet");
			// After 0.9 seconds the killed soldier is still at that point, having not walked on,
			// and 0.2 seconds later it is destroyed without being counted.
			Do("wait 0.9");
			Assert.True(Vector3.Distance(killed.transform.position, beforeZone) < 0.5f);
			Do("wait 0.2");
			Assert.False(killed);
			Assert.Equal(0, zone.totalSoldier_Defend);
		}

		[Fact]
		public void Job14_EachDefendMissionHasItsOwnLimits()
		{
			// times and escapes give each mission's clock and the most escapes it allows; setting
			// the count to the limit still leaves the game running, and one more fails it.
			float[] times = { 65, 65, 135, 135, 135, 200 };
			int[] escapes = { 6, 5, 8, 8, 10, 15 };
			for (int mission = 1; mission <= 6; mission++)
			{
				Start("Defend" + mission);
				DestroySoldierScript zone = Find<DestroySoldierScript>("DefendZone");
				// The lower bound allows for the 0.1 seconds that may already have ticked since
				// the scene started.
				Assert.InRange(zone.totalTime, times[mission - 1] - 0.1f, times[mission - 1]);
				zone.totalSoldier_Defend = escapes[mission - 1];
				Do("wait 0.1");
				Assert.False(Health.isGameOver);
				zone.totalSoldier_Defend++;
				Assert.Contains("Mission Failed", Do("wait 0.1"));
			}
			Start("Defend6");
			// A clock set to 0.05 seconds runs out during the next 0.1-second wait.
			Find<DestroySoldierScript>("DefendZone").totalTime = 0.05f;
			Assert.Contains("Mission Failed", Do("wait 0.1"));
		}

		[Fact]
		public void Job15_PauseStopsTimeWithOneAd()
		{
			Start("Eliminate1");
			string paused = Do("click pauseStyle");
			Assert.Contains("Paused", paused);
			Assert.Contains("ad: heyzap interstitial", paused);
			Assert.Equal(0, Time.timeScale);
			float clock = Waves.totalTimeForEliminate;
			Do("wait 2");
			Assert.Equal(clock, Waves.totalTimeForEliminate);
			Assert.Null(GameObject.Find("Controls"));
			Do("click Resume");
			Assert.Equal(1, Time.timeScale);
			Assert.NotNull(GameObject.Find("Controls"));
			// A second pause in the same scene shows no ad, and the close button resumes time like
			// Resume.
			Assert.DoesNotContain("ad:", Do("click pauseStyle"));
			Do("click crossButtonStyle");
			Assert.Equal(1, Time.timeScale);
			Assert.Contains("scene: Eliminate1", Do("click pauseStyle", "click Restart"));
			Assert.Contains("scene: Level0", Do("click pauseStyle", "click MainMenu"));
			Assert.Equal(1, Time.timeScale);

			// Back while paused opens the quit prompt; after No the health bars come back.
			Start("Eliminate1");
			// Escape while paused opens the quit prompt; No brings the full 460-wide health bar
			// back.
			Assert.Contains("<healthBarStyle 460>", Do("click pauseStyle", "key Escape", "click No"));
		}

		[Fact]
		public void Job16_BackInAMissionAsksToQuitWithAnAd()
		{
			Start("Eliminate1");
			// Escape in a mission freezes time and shows the quit prompt with an ad; No restores
			// time and controls, Yes asks the engine to quit.
			string prompt = Do("key Escape");
			Assert.Contains("Do you want to Quit the Game?", prompt);
			Assert.Contains("ad: heyzap interstitial", prompt);
			Assert.Equal(0, Time.timeScale);
			Do("click No");
			Assert.Equal(1, Time.timeScale);
			Assert.NotNull(GameObject.Find("Controls"));
			Do("key Escape", "click Yes");
			Assert.True(Engine.QuitRequested);
		}

		[Fact]
		public void Job21_BriefingPerModeAndSilenceWhenMuted()
		{
			// Each mode's scene plays its own briefing sound as soon as it starts.
			string[] scenes = { "Eliminate1", "Defend2", "Servive3", "Sniper4", "Time5" };
			string[] briefings = { "eliminate", "defend", "survive", "snipers", "time" };
			for (int mode = 0; mode < 5; mode++)
				Assert.Contains("sound: " + briefings[mode] + "\n", Start(scenes[mode]));

			// Sound=1 silences briefing, alert, kill and failure sounds alike.
			Prefs("Sound=1");
			Assert.DoesNotContain("sound:", Start("Eliminate1") + Do("wait 7") + Hit("Soldier3(Clone)", 3) + Hit("GameMaster", 58, "ApplyDamage"));
		}

		[Fact]
		public void Job24_SixtyFramesASecondAndTheCounter()
		{
			// Start with no scene opens the default scene, from which the clicks reach the first
			// Eliminate mission.
			Start();
			Assert.Equal(60, Application.targetFrameRate);
			Do("click Eliminate", "click missionStyle1");
			// The counter reads its number from the "FPS = n" text in the report after 2 seconds
			// of play.
			int fps = int.Parse(Regex.Match(Do("wait 2"), @"FPS = (\d+)").Groups[1].Value);
			Assert.InRange(fps, 59, 62);
		}

		[Fact]
		public void Job25_ControlsWindowOpensAndCloses()
		{
			Start("Eliminate1");
			string help = Do("click Controls");
			Assert.Contains("== Controls ==\nMovement: WASD", help);
			Assert.Contains("Close", help);
			Assert.DoesNotContain("== Controls ==", Do("click Close"));
		}
	}
}
