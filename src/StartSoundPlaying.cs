/*
 * Loads voice and effect clips from Resources, plays an opening clip chosen by the loaded scene's
 * index, and offers one method per clip for other scripts to call. For example, the soldier script
 * calls EnemyDown on a kill. A PlayerPrefs "Sound" value of 1 silences every clip. Any other value
 * plays them, including a missing key, for which GetInt returns 0.
 */
using UnityEngine;

public class StartSoundPlaying : MonoBehaviour {
	/// <summary>
	/// Stays null when the scene index is outside 1 to 30, because no branch below assigns it.
	/// </summary>
	AudioClip startsound;
	public AudioClip missionFailed;
	public AudioClip missionSuccesfull;
	public AudioClip enemiesComing;
	public AudioClip killsnipers;
	public AudioClip fire;
	public AudioClip enemyDown;

	// Use this for initialization
	void Start () {

		// With the "as" cast, a missing asset or a non-clip asset leaves the field null.
		missionFailed = Resources.Load("Sounds/missionfailed",typeof(AudioClip)) as AudioClip;
		missionSuccesfull = Resources.Load("Sounds/missionCompleted",typeof(AudioClip)) as AudioClip;
		enemiesComing = Resources.Load("Sounds/enemiesComing",typeof(AudioClip)) as AudioClip;
		killsnipers = Resources.Load("Sounds/killSnipers",typeof(AudioClip)) as AudioClip;
		fire= Resources.Load("Sounds/rifle",typeof(AudioClip)) as AudioClip;
		enemyDown= Resources.Load("Sounds/enemyDown",typeof(AudioClip)) as AudioClip;
	
		// Scene indexes are grouped in sixes: 1-6 eliminate, 7-12 defend, 13-18 survive, 19-24
		// snipers, 25-30 time. Index 0 and anything above 30 match no group.
		if((Application.loadedLevel==1)||(Application.loadedLevel==2)||(Application.loadedLevel==3)||(Application.loadedLevel==4)||(Application.loadedLevel==5)||(Application.loadedLevel==6)){
		 startsound = Resources.Load("Sounds/eliminate",typeof(AudioClip)) as AudioClip;
	
		}else if((Application.loadedLevel==7)||(Application.loadedLevel==8)||(Application.loadedLevel==9)||(Application.loadedLevel==10)||(Application.loadedLevel==11)||(Application.loadedLevel==12)){
		startsound = Resources.Load("Sounds/defend",typeof(AudioClip)) as AudioClip;
		
		}else if((Application.loadedLevel==13)||(Application.loadedLevel==14)||(Application.loadedLevel==15)||(Application.loadedLevel==16)||(Application.loadedLevel==17)||(Application.loadedLevel==18)){
		startsound = Resources.Load("Sounds/survive",typeof(AudioClip)) as AudioClip;
		
		}else if((Application.loadedLevel==19)||(Application.loadedLevel==20)||(Application.loadedLevel==21)||(Application.loadedLevel==22)||(Application.loadedLevel==23)||(Application.loadedLevel==24)){
		startsound = Resources.Load("Sounds/snipers",typeof(AudioClip)) as AudioClip;
		
		}else if((Application.loadedLevel==25)||(Application.loadedLevel==26)||(Application.loadedLevel==27)||(Application.loadedLevel==28)||(Application.loadedLevel==29)||(Application.loadedLevel==30)){
		startsound = Resources.Load("Sounds/time",typeof(AudioClip)) as AudioClip;
		
	
		
		}if(PlayerPrefs.GetInt("Sound")==1){

        }else{
		// Plays through the AudioSource on this object. PlayOneShot lets clips overlap instead of
		// cutting off one already playing.
		audio.PlayOneShot(startsound);
		}
	}
	public void MissionFailed(){
		if(PlayerPrefs.GetInt("Sound")==1){
			
		}else{
		audio.PlayOneShot(missionFailed);
		}
	}
	public void MissionSuccessFull(){
		if(PlayerPrefs.GetInt("Sound")==1){
			
		}else{
			audio.PlayOneShot(missionSuccesfull);
		}

	}
	public void AlertEnemiesComing(){
		if(PlayerPrefs.GetInt("Sound")==1){
			
		}else{
			audio.PlayOneShot(enemiesComing);
		}

	}
	public void KillSnipers(){
		if(PlayerPrefs.GetInt("Sound")==1){
			
		}else{
			audio.PlayOneShot(killsnipers);
		}

	}
	public void Fire(){
		if(PlayerPrefs.GetInt("Sound")==1){
			
		}else{
			audio.PlayOneShot(fire);
		}
		
	}
	/// <summary>
	/// Called on the first death frame of an enemy, alongside the cash, XP and kill-count updates.
	/// </summary>
	public void EnemyDown(){
		if(PlayerPrefs.GetInt("Sound")==1){
			
		}else{
			audio.PlayOneShot(enemyDown);
		}
		
	}
}
