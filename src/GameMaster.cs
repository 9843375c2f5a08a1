/*
 * Drives enemy spawning for a level. Start reads the scene's build index to set how many spawn
 * cycles run and how many kills the level needs, finds four spawn point objects and loads the
 * soldier prefabs. Update then counts one of five countdown timers down each frame, chosen by the
 * same index. When that timer drops below zero, Update refills it, resets the step counter
 * abForSpawning and lowers the remaining cycle count. Within a cycle each spawn fires once, when
 * the timer sits inside a one-second window and abForSpawning equals that step's number, which the
 * step then advances. Update relies on the spawn points, prefabs and counts that Start sets.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the wave schedule for the loaded scene, chosen by build index. Levels 1 to 6 run the
/// eliminate cycle, 7 to 12 the defend cycle, 13 to 18 the survive cycle, 19 to 24 the
/// sniper cycle, and 25 to 30 the timed cycle. Any other index gets no waves and no spawns.
/// </summary>
public class GameMaster : MonoBehaviour {
        
    /// <summary>
    /// Four spawn locations, indexed 0 to 3. Start replaces whatever is assigned here with the
    /// objects named SpawnPoint1 to SpawnPoint4, so the scene needs all four; a missing one leaves
    /// a null entry that the spawn calls then read a transform from.
    /// </summary>
    public GameObject[] spawnPoints;
    /// <summary>
    /// Prefabs loaded in Start from Resources by name. Soldier1 fills the survive, sniper and timed
    /// cycles, Soldier2 and Soldier3 the defend cycle, and Soldier3 alone the eliminate cycle.
    /// Soldier4 and Soldier5 are the two sniper spawns.
    /// </summary>
    public GameObject soldier1;
    public GameObject soldier2;
    public GameObject soldier3;
    public GameObject soldier4;
    public GameObject soldier5;
    /// <summary>
    /// Sniper spawn locations. Start does not set them, so they must be assigned from outside this
    /// class before a sniper or timed cycle reaches a step that spawns Soldier4 or Soldier5.
    /// </summary>
    public GameObject sniperSpawn1;
    public GameObject sniperSpawn2;
    public float totalTime;
    /// <summary>
    /// Step counter within the current cycle. It starts at 1, each spawn step runs only when it
    /// holds that step's number and then moves it on, and every timer reset puts it back to 1. A
    /// window lasts about a second and spans many frames, and this counter is what limits each step
    /// to one spawn.
    /// </summary>
    public int abForSpawning;
    /// <summary>
    /// Per-cycle countdowns in seconds, one per cycle type, and Update lowers only the one matching
    /// the level. Defend starts at 57 and resets to 55, and sniper starts at 45 and resets to 42,
    /// so the first of those cycles waits a few seconds longer before its first spawn. Eliminate,
    /// survive and timed use 22, 22 and 33 both times.
    /// </summary>
    public float totalTimeForDefend;
    public float totalTimeForServive;
    public float totalTimeForEliminate;
    public float totalTimeForSniper;
    public float totalTimeForTimeLevel;
    /// <summary>
    /// Cycles still to spawn, set per level in Start. Update lowers it on timer resets and spawns
    /// only while it is above zero, so level 12's value of 3 allows three full cycles: 3 spawns,
    /// reset to 2, spawns, reset to 1, spawns, reset to 0.
    /// </summary>
    public int totalTimeSpawnedEnemies;
    /// <summary>
    /// Guard used only by the eliminate cycle. The timer reset lowers the cycle count only when
    /// this is 1 and then sets it to 2, and only the fourth spawn of a cycle sets it back to 1. A
    /// cycle that spawns nothing, such as once the count reaches 0, therefore leaves the count at 0
    /// instead of taking it lower.
    /// </summary>
    public int abTimeSpawnedEnemies;


    /// <summary>
    /// Kill tally zeroed in Start. The target below is set per level in Start, and the sniper and
    /// timed cycles lower it by one whenever a sniper spawn is skipped. For eliminate, survive,
    /// sniper and timed levels the target equals spawns per cycle times cycles, such as 4 × 3 = 12
    /// on level 3.
    /// </summary>
    public int totalEnemiesKilled;
    public int totalEnemiesToKill;
    /// <summary>
    /// Set only for levels 25 to 30, rising from 120 on level 25 to 200 on level 30. The timed
    /// cycle's 33-second countdown is the separate field totalTimeForTimeLevel.
    /// </summary>
    public float totalTimeForTimeLevels;

    /// <summary>
    /// Called once by Unity before the first Update. Every counter and timer is given its starting
    /// value here, so values entered elsewhere for them are replaced.
    /// </summary>
    void Start () {
        totalEnemiesKilled = 0;
        
        abForSpawning = 1;
        abTimeSpawnedEnemies = 1;
        totalTimeForEliminate = 22;
        totalTimeForServive = 22;
        totalTimeForDefend = 57;
        totalTimeForSniper = 45;
        totalTimeForTimeLevel = 33;
        totalTime = 33;
        // Looks up SpawnPoint1 to SpawnPoint4 by name into indexes 0 to 3. GameObject.Find matches
        // only active objects and returns null when none matches.
        spawnPoints = new GameObject[4];
        for (int ind = 0; ind < 4; ind++) {
            spawnPoints[ind] = GameObject.Find("SpawnPoint"+(ind+1));
        }
        // The first branch matching the build index sets the cycle count and kill target. An index
        // outside 1 to 30 leaves both unchanged.
        if ( Application.loadedLevel == 1 || Application.loadedLevel == 2 
		    || Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5
            || Application.loadedLevel == 6 ) {
            // Eliminate levels: level n gets n cycles and 4n kills, since each cycle spawns four
            // Soldier3, so level 6 runs six cycles for 24 kills.
            if ( Application.loadedLevel == 1 ) {
                totalTimeSpawnedEnemies = 1;
                totalEnemiesToKill = 4;
            }
            else if ( Application.loadedLevel == 2 ) {
                totalTimeSpawnedEnemies = 2;
                totalEnemiesToKill = 8;
            }
            else if ( Application.loadedLevel == 3 ) {
                totalTimeSpawnedEnemies = 3;
                totalEnemiesToKill = 12;
            }
            else if ( Application.loadedLevel == 4 ) {
                totalTimeSpawnedEnemies = 4;
                totalEnemiesToKill = 16;
            }
            else if ( Application.loadedLevel == 5 ) {
                totalTimeSpawnedEnemies = 5;
                totalEnemiesToKill = 20;

            } else if ( Application.loadedLevel == 6 ) {
                totalTimeSpawnedEnemies = 6;
                totalEnemiesToKill = 24;
            }
        } else if ( Application.loadedLevel == 7 || Application.loadedLevel == 8 
		           || Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 11
		           || Application.loadedLevel == 12 ) {
            // Defend levels share cycle counts in groups: levels 7 and 8 get one cycle, 9 to 11
            // get two and 12 gets three. The kill targets are 17, 35, 38 and 52, set per group.
            if ( Application.loadedLevel == 7 || Application.loadedLevel == 8 ) {
                totalTimeSpawnedEnemies = 1;
                totalEnemiesToKill = 17;
            }
            else if ( Application.loadedLevel == 9 || Application.loadedLevel == 10 ) {
                totalTimeSpawnedEnemies = 2;
                totalEnemiesToKill = 35;
            }
            else if ( Application.loadedLevel == 11  ) {
                totalTimeSpawnedEnemies = 2;
                totalEnemiesToKill = 38;
            }
            else if ( Application.loadedLevel == 12  ) {
                totalTimeSpawnedEnemies = 3;
                totalEnemiesToKill = 52;
            }
        } else if ( Application.loadedLevel == 13 || Application.loadedLevel == 14 
		           || Application.loadedLevel == 15 || Application.loadedLevel == 16 || Application.loadedLevel == 17
		           || Application.loadedLevel == 18) {
            // Survive levels use the eliminate counts. Each cycle spawns four Soldier1, so level n
            // gets n cycles and a target of 4n.
            if ( Application.loadedLevel == 13  ) {
                totalTimeSpawnedEnemies = 1;
                totalEnemiesToKill = 4;
            }
            else if ( Application.loadedLevel == 14 ) {
                totalTimeSpawnedEnemies = 2;
                totalEnemiesToKill = 8;
            }
            else if ( Application.loadedLevel == 15  ) {
                totalTimeSpawnedEnemies = 3;
                totalEnemiesToKill = 12;
            }
            else if ( Application.loadedLevel == 16  ) {
                totalTimeSpawnedEnemies = 4;
                totalEnemiesToKill = 16;
            }
            else if ( Application.loadedLevel == 17  ) {
                totalTimeSpawnedEnemies = 5;
                totalEnemiesToKill = 20;
            }
            else if ( Application.loadedLevel == 18  ) {
                totalTimeSpawnedEnemies = 6;
                totalEnemiesToKill = 24;
            }
        } else if ( Application.loadedLevel == 19 || Application.loadedLevel == 20 
		           || Application.loadedLevel == 21 || Application.loadedLevel == 22 || Application.loadedLevel == 23
		           || Application.loadedLevel == 24) {
            // Each sniper cycle spawns six enemies (four Soldier1, one Soldier4, one Soldier5), so
            // the targets are 6 per cycle: 6, 12 and 18.
            if ( Application.loadedLevel == 19  ) {
                totalTimeSpawnedEnemies = 1;
                totalEnemiesToKill = 6;
            }
            else if ( Application.loadedLevel == 20 || Application.loadedLevel == 21 || Application.loadedLevel == 22) {
                totalTimeSpawnedEnemies = 2;
                totalEnemiesToKill = 12;
            }
            else if ( Application.loadedLevel == 23 || Application.loadedLevel == 24 ) {
                totalTimeSpawnedEnemies = 3;
                totalEnemiesToKill = 18;
            }
        } else if ( Application.loadedLevel == 25 || Application.loadedLevel == 26 
		           || Application.loadedLevel == 27 || Application.loadedLevel == 28 || Application.loadedLevel == 29
		           || Application.loadedLevel == 30 ) {
            // Timed levels follow the same six-per-cycle pattern as sniper levels, with a target
            // of 6, 12 or 18.
            if ( Application.loadedLevel == 25 ) {
                totalTimeSpawnedEnemies = 1;
                totalEnemiesToKill = 6;
                totalTimeForTimeLevels = 120f;
            }
            else if ( Application.loadedLevel == 26) {
                totalTimeSpawnedEnemies = 2;
                totalEnemiesToKill = 12;
                totalTimeForTimeLevels = 150f;
            }
            else if ( Application.loadedLevel == 27 || Application.loadedLevel == 28) {
                totalTimeSpawnedEnemies = 2;
                totalEnemiesToKill = 12;
                totalTimeForTimeLevels = 160f;
            }
            else if ( Application.loadedLevel == 29 ) {
                totalTimeSpawnedEnemies = 3;
                totalEnemiesToKill = 18;
                totalTimeForTimeLevels = 180f;
            }
            else if ( Application.loadedLevel == 30 ) {
                totalTimeSpawnedEnemies = 3;
                totalEnemiesToKill = 18;
                totalTimeForTimeLevels = 200f;
            }
        }
        // Resources.Load finds assets by path under a Resources folder and returns null when none
        // matches that name and type. These prefabs are what every spawn in Update copies.
        soldier1 = (GameObject)Resources.Load ("Soldier1", typeof(GameObject));
        soldier2 = (GameObject)Resources.Load ("Soldier2", typeof(GameObject));
        soldier3 = (GameObject)Resources.Load ("Soldier3", typeof(GameObject));
        soldier4 = (GameObject)Resources.Load ("Soldier4", typeof(GameObject));
        soldier5 = (GameObject)Resources.Load ("Soldier5", typeof(GameObject));
    }

    /// <summary>
    /// Called every frame. The build index picks one cycle branch, so only that cycle's timer runs,
    /// and an index outside 1 to 30 does nothing.
    /// </summary>
    void Update () {
        if ( Application.loadedLevel == 1 || Application.loadedLevel == 2 
		    || Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5
            || Application.loadedLevel == 6 ) {
            // The timer counts down in frame time. If a single long frame jumps over a step's
            // window, abForSpawning keeps that step's number, so the later steps of that cycle no
            // longer match and wait until the reset.
            totalTimeForEliminate -= Time.deltaTime;
            // When the timer drops below zero, the 22-second cycle restarts and the step counter
            // goes back to 1. The cycle count drops only if abTimeSpawnedEnemies shows the
            // previous cycle reached its fourth spawn.
            if(totalTimeForEliminate < 0){
                if(abTimeSpawnedEnemies == 1) {
                    abTimeSpawnedEnemies = 2;
                    totalTimeSpawnedEnemies--;
                }
                totalTimeForEliminate = 22;
                abForSpawning = 1;
            }
            // Soldier3 spawns at points 0 to 3 in the windows 15-16, 12-13, 8-9 and 4-5 seconds
            // left, with an alert on the first. The first spawn therefore comes about 6 seconds
            // into each 22-second cycle.
            if(totalTimeSpawnedEnemies > 0) {
                if(totalTimeForEliminate > 15 && totalTimeForEliminate < 16) {
                    if(abForSpawning == 1) {
                        abForSpawning = 2;
                        // GetComponent looks up StartSoundPlaying on this same GameObject at each
                        // call, so the component has to be attached there.
                        GetComponent<StartSoundPlaying>().AlertEnemiesComing();
                        Instantiate(soldier3, spawnPoints[0].transform.position, spawnPoints[0].transform.rotation);
                    }
                } else if(totalTimeForEliminate > 12 && totalTimeForEliminate < 13) {
                    if(abForSpawning == 2) {
                        abForSpawning = 3;
                        Instantiate(soldier3, spawnPoints[1].transform.position, spawnPoints[1].transform.rotation);
                    }
                } else if(totalTimeForEliminate > 8 && totalTimeForEliminate < 9) {
                    if(abForSpawning == 3) {
                        abForSpawning = 4;
                        Instantiate(soldier3, spawnPoints[2].transform.position, spawnPoints[2].transform.rotation);
                    }
                } else if(totalTimeForEliminate > 4 && totalTimeForEliminate < 5) {
                    // The last step leaves abForSpawning at 5, which no window tests, so nothing
                    // more spawns until the reset.
                    if(abForSpawning == 4) {
                        abForSpawning = 5;
                        // Marks the cycle as complete so that the next reset lowers
                        // totalTimeSpawnedEnemies.
                        abTimeSpawnedEnemies = 1;
                        Instantiate(soldier3, spawnPoints[3].transform.position, spawnPoints[3].transform.rotation);
                    }
                }
            }
        } else if ( Application.loadedLevel == 7 || Application.loadedLevel == 8 
		           || Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 11
		           || Application.loadedLevel == 12 ) {
            totalTimeForDefend -= Time.deltaTime;
            // Defend resets to 55 rather than the 57 set in Start, and lowers the cycle count on
            // every reset. After the last cycle the count goes to zero and then below, which the >
            // 0 check treats the same.
            if(totalTimeForDefend < 0){
                totalTimeForDefend = 55;
                abForSpawning = 1;
                totalTimeSpawnedEnemies--;
            }
            // Each defend cycle has four groups, one per spawn point in order 0 to 3. A group is
            // four Soldier2 and then one Soldier3 in five back-to-back one-second windows, opening
            // with an alert, for 20 spawns per cycle. Groups start at 52, 36, 20 and 9 seconds
            // left.
            if(totalTimeSpawnedEnemies > 0) {
                if(totalTimeForDefend > 51 && totalTimeForDefend < 52) {
                    if(abForSpawning == 1) {
                        abForSpawning = 2;
                        GetComponent<StartSoundPlaying>().AlertEnemiesComing();
                        SpawnSoldier2(0);
                    }
                } else if(totalTimeForDefend > 50 && totalTimeForDefend < 51) {
                        if(abForSpawning == 2) {
                        abForSpawning = 3;
                        SpawnSoldier2(0);
                    }
                } else if(totalTimeForDefend > 49 && totalTimeForDefend < 50) {
                        if(abForSpawning == 3) {
                        abForSpawning = 4;
                        SpawnSoldier2(0);
                    }
                } else if(totalTimeForDefend > 48 && totalTimeForDefend < 49) {
                        if(abForSpawning == 4) {
                        abForSpawning = 5;
                        SpawnSoldier2(0);
                    }
                } else if(totalTimeForDefend > 47 && totalTimeForDefend < 48) {
                    if(abForSpawning == 5) {
                        abForSpawning = 6;
                        SpawnSoldier3(0);
                    }
                } else if(totalTimeForDefend > 35 && totalTimeForDefend < 36) {
                    if(abForSpawning == 6) {
                        abForSpawning = 7;
                        GetComponent<StartSoundPlaying>().AlertEnemiesComing();
                        SpawnSoldier2(1);
                    }
                } else if(totalTimeForDefend > 34 && totalTimeForDefend < 35) {
                        if(abForSpawning == 7) {
                        abForSpawning = 8;
                        SpawnSoldier2(1);
                    }
                } else if(totalTimeForDefend > 33 && totalTimeForDefend < 34) {
                        if(abForSpawning == 8) {
                        abForSpawning = 9;
                        SpawnSoldier2(1);
                    }
                } else if(totalTimeForDefend > 32 && totalTimeForDefend < 33) {
                        if(abForSpawning == 9) {
                        abForSpawning = 10;
                        SpawnSoldier2(1);
                    }
                } else if(totalTimeForDefend > 31 && totalTimeForDefend < 32) {
                    if(abForSpawning == 10) {
                        abForSpawning = 11;
                        SpawnSoldier3(1);
                    }
                } else if(totalTimeForDefend > 19 && totalTimeForDefend < 20) {
                    if(abForSpawning == 11) {
                        GetComponent<StartSoundPlaying>().AlertEnemiesComing();
                        abForSpawning = 12;
                        SpawnSoldier2(2);
                    }
                } else if(totalTimeForDefend > 18 && totalTimeForDefend < 19) {
                        if(abForSpawning == 12) {
                        abForSpawning = 13;
                        SpawnSoldier2(2);
                    }
                } else if(totalTimeForDefend > 17 && totalTimeForDefend < 18) {
                        if(abForSpawning == 13) {
                        abForSpawning = 14;
                        SpawnSoldier2(2);
                    }
                } else if(totalTimeForDefend > 16 && totalTimeForDefend < 17) {
                        if(abForSpawning == 14) {
                        abForSpawning = 15;
                        SpawnSoldier2(2);
                    }
                } else if(totalTimeForDefend > 15 && totalTimeForDefend < 16) {
                    if(abForSpawning == 15) {
                        abForSpawning = 16;
                        SpawnSoldier3(2);
                    }
                } else if(totalTimeForDefend > 8 && totalTimeForDefend < 9) {
                    if(abForSpawning == 16) {
                        abForSpawning = 17;
                        GetComponent<StartSoundPlaying>().AlertEnemiesComing();
                        SpawnSoldier2(3);
                    }
                } else if(totalTimeForDefend > 7 && totalTimeForDefend < 8) {
                        if(abForSpawning == 17) {
                        abForSpawning = 18;
                        SpawnSoldier2(3);
                    }
                } else if(totalTimeForDefend > 6 && totalTimeForDefend < 7) {
                        if(abForSpawning == 18) {
                        abForSpawning = 19;
                        SpawnSoldier2(3);
                    }
                } else if(totalTimeForDefend > 5 && totalTimeForDefend < 6) {
                        if(abForSpawning == 19) {
                        abForSpawning = 20;
                        SpawnSoldier2(3);
                    }
                } else if(totalTimeForDefend > 4 && totalTimeForDefend < 5) {
                    if(abForSpawning == 20) {
                        abForSpawning = 21;
                        SpawnSoldier3(3);
                    }
                }
            }
        } else if ( Application.loadedLevel == 13 || Application.loadedLevel == 14 
		           || Application.loadedLevel == 15 || Application.loadedLevel == 16 || Application.loadedLevel == 17
		           || Application.loadedLevel == 18) {
            totalTimeForServive -= Time.deltaTime;
            // Survive resets to 22 and lowers the count on every reset, without the completion
            // guard the eliminate cycle uses.
            if(totalTimeForServive < 0){
                totalTimeForServive = 22;
                abForSpawning = 1;
                totalTimeSpawnedEnemies--;
            }
            if(totalTimeSpawnedEnemies > 0) {
                // Soldier1 spawns at points 0 to 3 in the windows 15-16, 11-12, 7-8 and 3-4, four
                // seconds apart, with an alert on the first.
                if(totalTimeForServive > 15 && totalTimeForServive < 16) {
                    if(abForSpawning == 1) {
                        abForSpawning = 2;
                        GetComponent<StartSoundPlaying>().AlertEnemiesComing();
                        Instantiate(soldier1, spawnPoints[0].transform.position, spawnPoints[0].transform.rotation);
                    }
                } else if(totalTimeForServive > 11 && totalTimeForServive < 12) {
                    if(abForSpawning == 2) {
                        abForSpawning = 3;
                        Instantiate(soldier1, spawnPoints[1].transform.position, spawnPoints[1].transform.rotation);
                    }
                } else if(totalTimeForServive > 7 && totalTimeForServive < 8) {
                    if(abForSpawning == 3) {
                        abForSpawning = 4;
                        Instantiate(soldier1, spawnPoints[2].transform.position, spawnPoints[2].transform.rotation);
                    }
                } else if(totalTimeForServive > 3 && totalTimeForServive < 4) {
                    if(abForSpawning == 4) {
                        abForSpawning = 5;
                        Instantiate(soldier1, spawnPoints[3].transform.position, spawnPoints[3].transform.rotation);
                    }
                }
            }
        } else if ( Application.loadedLevel == 19 || Application.loadedLevel == 20 
		           || Application.loadedLevel == 21 || Application.loadedLevel == 22 || Application.loadedLevel == 23
		           || Application.loadedLevel == 24) {
            totalTimeForSniper -= Time.deltaTime;
            // Sniper cycles run 45 seconds the first time and 42 after each reset.
            if(totalTimeForSniper < 0){
                totalTimeForSniper = 42;
                abForSpawning = 1;
                totalTimeSpawnedEnemies--;
            }
            if(totalTimeSpawnedEnemies > 0) {
                // Step 1 adds the Soldier4 sniper at sniperSpawn1 and a Soldier1 at point 0. Steps
                // 2 to 4 add a Soldier1 at points 1 to 3, ten seconds apart, and Soldier5 joins at
                // step 3.
                if(totalTimeForSniper > 40 && totalTimeForSniper < 41) {
                    if(abForSpawning == 1) {
                        abForSpawning = 2;
                        GetComponent<StartSoundPlaying>().AlertEnemiesComing();
                        // Copies made by Instantiate are named with a "(Clone)" suffix. This skips
                        // the sniper while an active Soldier4 copy exists, so a second one is not
                        // added beside it, and the kill target drops by the one not spawned.
                        if ( GameObject.Find("Soldier4(Clone)")){
                            totalEnemiesToKill--;
                        } else {
                            Instantiate(soldier4, sniperSpawn1.transform.position, sniperSpawn1.transform.rotation);
                        }
                        // This Soldier1 spawn runs whether or not the sniper was skipped.
                        Instantiate(soldier1, spawnPoints[0].transform.position, spawnPoints[0].transform.rotation);
                    }
                } else if(totalTimeForSniper > 30 && totalTimeForSniper < 31) {
                    if(abForSpawning == 2) {
                        abForSpawning = 3;
                        // Step 2 calls KillSnipers on the sound component in place of
                        // AlertEnemiesComing.
                        GetComponent<StartSoundPlaying>().KillSnipers();
                        Instantiate(soldier1, spawnPoints[1].transform.position, spawnPoints[1].transform.rotation);
                    }
                } else if(totalTimeForSniper > 20 && totalTimeForSniper < 21) {
                    if(abForSpawning == 3) {
                        abForSpawning = 4;
                        // Same check as for Soldier4, here for the Soldier5 sniper at
                        // sniperSpawn2.
                        if ( GameObject.Find("Soldier5(Clone)")){
                            totalEnemiesToKill--;
                        } else {
                            Instantiate(soldier5, sniperSpawn2.transform.position, sniperSpawn2.transform.rotation);
                        }
                        Instantiate(soldier1, spawnPoints[2].transform.position, spawnPoints[2].transform.rotation);
                    }
                } else if(totalTimeForSniper > 10 && totalTimeForSniper < 11) {
                    if(abForSpawning == 4) {
                        // The final step leaves abForSpawning at 5, which no window tests, so
                        // nothing more spawns until the reset.
                        abForSpawning = 5;
                        Instantiate(soldier1, spawnPoints[3].transform.position, spawnPoints[3].transform.rotation);
                    }
                }
            }
        } else if ( Application.loadedLevel == 25 || Application.loadedLevel == 26 
		           || Application.loadedLevel == 27 || Application.loadedLevel == 28 || Application.loadedLevel == 29
		           || Application.loadedLevel == 30 ) {
            // Timed cycles reuse the sniper sequence on a 33-second cycle, with windows at 28-29,
            // 21-22, 14-15 and 7-8, seven seconds apart.
            totalTimeForTimeLevel -= Time.deltaTime;
            if(totalTimeForTimeLevel < 0){
                // The reset value equals the start value of 33, so every timed cycle has the same
                // length.
                totalTimeForTimeLevel = 33;
                abForSpawning = 1;
                totalTimeSpawnedEnemies--;
            }
            if(totalTimeSpawnedEnemies > 0) {
                if(totalTimeForTimeLevel > 28 && totalTimeForTimeLevel < 29) {
                    if(abForSpawning == 1) {
                        abForSpawning = 2;
                        GetComponent<StartSoundPlaying>().AlertEnemiesComing();
                        // Same duplicate-sniper check as in the sniper cycle: a found copy lowers
                        // the kill target instead of spawning.
                        if ( GameObject.Find("Soldier4(Clone)")){
                            totalEnemiesToKill--;
                        } else {
                            Instantiate(soldier4, sniperSpawn1.transform.position, sniperSpawn1.transform.rotation);
                        }
                        Instantiate(soldier1, spawnPoints[0].transform.position, spawnPoints[0].transform.rotation);
                    }
                } else if(totalTimeForTimeLevel > 21 && totalTimeForTimeLevel < 22) {
                    if(abForSpawning == 2) {
                        abForSpawning = 3;
                        GetComponent<StartSoundPlaying>().KillSnipers();
                        Instantiate(soldier1, spawnPoints[1].transform.position, spawnPoints[1].transform.rotation);
                    }
                } else if(totalTimeForTimeLevel > 14 && totalTimeForTimeLevel < 15) {
                    if(abForSpawning == 3) {
                        abForSpawning = 4;
                        if ( GameObject.Find("Soldier5(Clone)")){
                            totalEnemiesToKill--;
                        } else {
                            Instantiate(soldier5, sniperSpawn2.transform.position, sniperSpawn2.transform.rotation);
                        }
                        Instantiate(soldier1, spawnPoints[2].transform.position, spawnPoints[2].transform.rotation);
                    }
                } else if(totalTimeForTimeLevel > 7 && totalTimeForTimeLevel < 8) {
                    if(abForSpawning == 4) {
                        abForSpawning = 5;
                        Instantiate(soldier1, spawnPoints[3].transform.position, spawnPoints[3].transform.rotation);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Copies the Soldier2 prefab at the given spawn point's position and rotation. The index must
    /// be 0 to 3, since spawnPoints holds four entries.
    /// </summary>
    public void SpawnSoldier2(int indexForSpawn){
        Instantiate(soldier2, spawnPoints[indexForSpawn].transform.position, spawnPoints[indexForSpawn].transform.rotation);
    }

    /// <summary>
    /// Soldier3 counterpart of SpawnSoldier2, used for the fifth spawn of each defend group.
    /// </summary>
    public void SpawnSoldier3(int indexForSpawn){
        Instantiate(soldier3, spawnPoints[indexForSpawn].transform.position, spawnPoints[indexForSpawn].transform.rotation);
    }
}
