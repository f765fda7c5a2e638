/*
 * Counts down a timed mission from Stuff.time and sets level_init.times_up once time runs out. The
 * count is frozen while the player is dead or the game is paused. On death the remaining time is
 * written back to Stuff.time, and on revival the start time is reset so counting resumes from that
 * saved value.
 */
using UnityEngine;

[System.Serializable]
public class timer : MonoBehaviour {
	
	public float startTime;
	public int time_lasted;
	public string textTime;
	public int time_remaining = 120;
	public level_INIT level_init;
	public bool time_reset;
	public spawner_global spawnerglobal;
	public PlayerHealth playerhealth;
	
	
	public bool memory_saved;
	
	
	//=================================
	//=================================
	public virtual void Awake () {

		level_init = GameObject.Find("INIT").GetComponent(typeof(level_INIT)) as level_INIT;
		spawnerglobal = GameObject.Find("_SuperSpawner").GetComponent(typeof(spawner_global)) as spawner_global;
		playerhealth = GameObject.Find("Player").GetComponent(typeof(PlayerHealth)) as PlayerHealth;

		
		startTime = Time.time;
		memory_saved = false;

	}
	//=================================
	//=================================
	public virtual void Start () {
		
		// Missions other than TIME show a fixed 120, which Update never changes.
		if(Stuff.mission_type == "TIME") time_remaining = Stuff.time;
		else time_remaining = 120;

	}
	
	//=================================
	//=================================
	public virtual void Update () {
	
		if(Stuff.mission_type == "TIME" && spawnerglobal.ready){

		
				// Health at or below zero saves the remainder once. The next living, unpaused
				// frame clears time_reset, so the block below restarts the clock from now.
				if(playerhealth.health <=0 && !memory_saved){	
					Stuff.time = time_remaining;
					memory_saved = true;
					
				}else if(playerhealth.health >0 && !Stuff.paused && memory_saved){
					time_reset = false;
					memory_saved = false;
				}

		
		
			if(!time_reset){
				startTime = Time.time;
				time_reset = true;
			}
			
			if(playerhealth.health >0 && !Stuff.paused){	
				// Example: Stuff.time 120 and 30.7 seconds since startTime give 30 lasted and 90
				// remaining.
				time_lasted = (int)(Time.time - startTime);
				time_remaining = Stuff.time - time_lasted;
			}
			
			
			//if time is up
			if(time_remaining <0 && !level_init.times_up){	
				// The test is strict, so with 120 seconds the end is signalled once 121 whole
				// seconds have passed and the remainder first reads -1.
				time_remaining = 0;

				level_init.times_up = true;
			}

		}
	}
	//=================================
	
}
