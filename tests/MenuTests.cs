/*
 * Drives the menu, next-mission and debug scenes through Play's click, key and wait commands and
 * checks three results: the returned screen text, the scene loads it reports and the PlayerPrefs
 * values the menus save. Prefs seeds saved values before Start, so a test can begin with cash, XP
 * or missions already won, and the saved numbers are then read back to trace purchases and
 * equipment choices.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>The main menu (Level0, LevelManagement), the next-mission screen and the debug list.</summary>
	public class MenuTests : Play
	{
		/// <summary>
		/// Counts matches of "&lt;lockText&gt;", the form the GUI stub gives a drawn texture named
		/// lockText with no width, so 4 means four locked missions.
		/// </summary>
		static int Locks(string screen) { return Regex.Matches(screen, "<lockText>").Count; }

		[Fact]
		public void Job1_MenuOpensPanelsSavesMutesAndOpensStorePages()
		{
			// Buttons are clicked by their text; X closes the open panel. Sound and Music read 1
			// once muted and 0 once unmuted.
			Start();
			Assert.Contains("[1] Guns", Do("click Store"));
			Assert.Contains("Equiped", Do("click X", "click Equip"));
			Assert.Contains("[3] Sound Muted", Do("click X", "click Sound UnMuted"));
			Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
			Assert.Contains("Music Muted", Do("click Music Unmuted"));
			Assert.Equal(1, PlayerPrefs.GetInt("Music"));
			// Store pages are only reported as "open:" lines, so the test matches those lines.
			Assert.Contains("open: https://play.google.com/store/apps/developer?id=Example+Studio", Do("click More Games"));
			Assert.Contains("open: https://play.google.com/store/apps/details?id=com.example.shooter", Do("click Rate"));
			Assert.Contains("Sound UnMuted", Do("click Sound Muted"));
			Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		}

		[Fact]
		public void Job2_BackAsksToQuitWithAnAd()
		{
			Start();
			// Escape shows the quit prompt with a StartApp ad and hides the menu buttons; No
			// brings the menu back, and Escape then Yes requests the quit.
			string prompt = Do("key Escape");
			Assert.Contains("Do you want to Quit the Game?", prompt);
			Assert.Contains("ad: startapp interstitial", prompt);
			Assert.DoesNotContain("Store", prompt);
			Assert.Contains("[1] Store", Do("click No"));
			Do("key Escape", "click Yes");
			Assert.True(Engine.QuitRequested);
		}

		[Fact]
		public void Job3_StoreSellsAGunForCashAbovePrice()
		{
			// With 4000 cash, two downButton clicks reach the AK47 at 3500; buying leaves 500,
			// sets Gun3Locking to 1 and the Buy button disappears.
			Prefs("TotalCash=4000");
			Start();
			Assert.Contains("AK47 Rifle", Do("click Store", "click downButton", "click downButton"));
			Assert.DoesNotContain("Buy", Do("click Buy 3500"));
			Assert.Equal(500, PlayerPrefs.GetInt("TotalCash"));
			Assert.Equal(1, PlayerPrefs.GetInt("Gun3Locking"));
		}

		[Fact]
		public void Job3_BuyingNeedsCashAboveThePrice()
		{
			// Cash of exactly 3500 buys nothing: it must be above the price, so cash and
			// Gun3Locking stay unchanged.
			Prefs("TotalCash=3500");
			Start();
			Assert.Contains("Buy 3500", Do("click Store", "click downButton", "click downButton", "click Buy 3500"));
			Assert.Equal(3500, PlayerPrefs.GetInt("TotalCash"));
			Assert.Equal(0, PlayerPrefs.GetInt("Gun3Locking"));
			Assert.Contains("M9 Pistol", Do("click upButton", "click upButton"));
			Assert.DoesNotContain("Buy", Screen);

			Assert.Contains("Armor 2", Do("click Armor", "click downButton"));
			// Cash goes 3500 to 2500 for Armor 2 at 1000; Helmet 5 at 2500 is refused since cash
			// only equals the price; Helmet 4 at 1800 is bought, leaving 700.
			Do("click Buy 1000");
			Assert.Equal(1, PlayerPrefs.GetInt("Armor2Locking"));
			Assert.Contains("Helmet 5", Do("click Helmets", "click downButton", "click downButton", "click downButton", "click downButton"));
			Do("click Buy 2500");
			Assert.Equal(0, PlayerPrefs.GetInt("Helmet5Locking"));
			Assert.Equal(2500, PlayerPrefs.GetInt("TotalCash"));
			Do("click upButton", "click Buy 1800");
			Assert.Equal(1, PlayerPrefs.GetInt("Helmet4Locking"));
			Assert.Equal(700, PlayerPrefs.GetInt("TotalCash"));
		}

		[Fact]
		public void Job4_EquipChoosesAmongOwnedItems()
		{
			Start();
			// With nothing bought, EquipedWeapon1 is 0 and gun 1 shows equipped; two steps down
			// reach a locked gun.
			Do("click Equip", "click Select Weapon 1", "click Select Weapon 1");
			Assert.Equal(0, PlayerPrefs.GetInt("EquipedWeapon1"));
			Assert.Contains("gun1EquipedStyle", Screen);
			Assert.Contains("<weaponLockedInEquiped>", Do("click downButton", "click downButton"));
			Do("click upButton", "click gun2EquipedStyle");
			// Equipping gun 2 writes 1 for it and 2 for the others in Weapon1Equiped1 to 5, and
			// EquipedWeapon1 becomes 1, one below the gun number.
			Assert.Equal(new[] { 2, 1, 2, 2, 2 }, Enumerable.Range(1, 5).Select(n => PlayerPrefs.GetInt("Weapon1Equiped" + n)));
			Assert.Equal(1, PlayerPrefs.GetInt("EquipedWeapon1"));

			// Clicking 2 twice turns to the second weapon slot, where gun 2 shows equipped;
			// choosing gun 1 there writes 1 for gun 1 and 2 for gun 2.
			Do("click 2", "click 2");
			Assert.Contains("gun2EquipedStyle", Screen);
			Do("click upButton", "click gun1EquipedStyle");
			Assert.Equal(1, PlayerPrefs.GetInt("Weapon2Equiped1"));
			Assert.Equal(2, PlayerPrefs.GetInt("Weapon2Equiped2"));
		}

		[Fact]
		public void Job4_EquipHelmetAndArmorOnlyWhenOwned()
		{
			// Only helmet 3 is bought: one step down shows helmet 2 locked, a second reaches
			// helmet 3, and equipping it writes 1 for helmet 3 and 2 for the rest.
			Prefs("Helmet3Locking=1");
			Start();
			Do("click Equip", "click Select Helmet", "click Select Helmet");
			Assert.Contains("<helmetLockedInEquiped>", Do("click downButton"));
			Do("click downButton", "click helmet3EquipedStyle");
			Assert.Equal(new[] { 2, 2, 1, 2, 2 }, Enumerable.Range(1, 5).Select(n => PlayerPrefs.GetInt("Helmet" + n + "Equiped")));

			// In the armor tab the next armor shows locked and Armor1Equiped stays 1.
			Do("click 4", "click 4");
			Assert.Contains("<armorLockedInEquiped>", Do("click downButton"));
			Assert.Equal(1, PlayerPrefs.GetInt("Armor1Equiped"));
		}

		[Fact]
		public void Job5_PickerShowsCashAndLoadsTheMission()
		{
			// Saved cash and XP show on the menu as "1234\nXP: 56"; with SniperM1 won the sniper
			// list shows four locks, and mission 2 loads Sniper2.
			Prefs("TotalCash=1234", "XP=56", "SniperM1=1");
			string menu = Start();
			Assert.Contains("1234\nXP: 56", menu);
			string list = Do("click Sniper");
			Assert.Contains("Kill all Snipers", list);
			Assert.Equal(4, Locks(list));
			Assert.Contains("[1] Store", Do("click X"));
			Assert.Contains("scene: Sniper2", Do("click Sniper", "click missionStyle2"));
		}

		[Fact]
		public void Job5_AMissionUnlocksOnlyWhenTheOneBeforeIsWon()
		{
			// DefendM2=2 is not a win, so Defend3 stays locked and loads nothing while Defend2
			// opens; ServiveM5=1 alone opens Servive6, leaving missions 2 to 5 as the four locks.
			Prefs("DefendM1=1", "DefendM2=2", "ServiveM5=1");
			Start();
			Assert.Equal(4, Locks(Do("click Defend")));
			Assert.DoesNotContain("scene:", Do("click missionStyle3"));
			Assert.Contains("scene: Defend2", Do("click missionStyle2"));
			Start();
			string survive = Do("click Survive");
			Assert.Contains("Survive yourself", survive);
			Assert.Equal(4, Locks(survive));
			Assert.Contains("scene: Servive6", Do("click missionStyle6"));
			Start();
			Assert.Contains("scene: Eliminate1", Do("click Eliminate", "click missionStyle1"));
		}

		[Fact]
		public void Job5_TimeMissionsLoadTheirOwnScenes()
		{
			Start();
			// Time1 shows a 120 time limit; with TimeM1 to TimeM5 won each later mission loads its
			// own scene, and with Next=5 the NextMission screen lists the time missions.
			string picked = Do("click Time", "click missionStyle1");
			Assert.Contains("scene: Time1", picked);
			Assert.Contains("Time: 120", picked);
			Prefs("TimeM1=1", "TimeM2=1", "TimeM3=1", "TimeM4=1", "TimeM5=1");
			for (int mission = 2; mission <= 6; mission++)
			{
				Start();
				Assert.Contains("scene: Time" + mission, Do("click Time", "click missionStyle" + mission));
			}
			Prefs("Next=5", "TimeM1=1", "TimeM2=1", "TimeM3=1", "TimeM4=1", "TimeM5=1");
			for (int mission = 1; mission <= 6; mission++)
			{
				Start("NextMission");
				Assert.Contains("within time limit", Screen);
				Assert.Contains("scene: Time" + mission, Do("click missionStyle" + mission));
			}
		}

		[Fact]
		public void Job6_NextShowsALoadingScreenWithAnAdThenTheModesMissions()
		{
			// With Next=2 the Next scene shows an AdMob ad and is still loaded at 7 seconds; by
			// 8.5 NextMission shows the Defend list, where DefendM1 opens Defend2 and its locks
			// number four.
			Prefs("Next=2", "DefendM1=1");
			Assert.Contains("ad: admob interstitial", Start("Next"));
			Do("wait 7");
			Assert.Equal("Next", Engine.LoadedScene);
			string missions = Do("wait 1.5");
			Assert.Contains("scene: NextMission", missions);
			Assert.Contains("Defend your area", missions);
			Assert.Equal(4, Locks(missions));
			Assert.Contains("scene: Defend2", Do("click missionStyle2"));
			Start("NextMission");
			Assert.Contains("scene: Level0", Do("click MainMenu"));
		}

		[Fact]
		public void Job7_DebugListLoadsAnyMission()
		{
			// No mission is won here, yet the debug list loads Servive4 and Time6 directly.
			Start("Test");
			Assert.Contains("scene: Servive4", Do("click Servive4"));
			Start("Test");
			Assert.Contains("scene: Time6", Do("click Time6"));
		}
	}
}
