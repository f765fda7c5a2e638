/*
 * Plays a random voice clip for an enemy's attack, hurt or death, with a random pitch between 0.8
 * and 1.2 set once per enemy.
 */
using UnityEngine;

[System.Serializable]
public class enemy_voice : MonoBehaviour 
{

	public AudioClip[] audio_attack = new AudioClip[2];
	public AudioClip[] audio_hurt = new AudioClip[2];
	public AudioClip[] audio_die = new AudioClip[2];	
	public int can_speak;


	public virtual void Start () 
	{
		audio.pitch = Random.Range(0.8f, 1.2f);
	}

public virtual void PlayVoice(string mode)
	{
			if(mode == "die")
			{
				audio.Stop();
				// Integer Random.Range gives index 0 or 1, so only the first two clips of each
				// array ever play.
				audio.clip = audio_die[Random.Range(0, 2)];
				audio.Play();
			}
			else
			{
           // Attack and hurt lines play only half the time.
           can_speak = Random.Range(0, 2);
            
			if(can_speak == 0)
			{
				 if(!Stuff.mission_complete && !Stuff.mission_failed)
				{
					if(mode == "attack")
					{
						if(!audio.isPlaying)
						{
							audio.clip = audio_attack[Random.Range(0, 2)];
							audio.Play();
						}
					}
					else	if(mode == "hurt")
					{
						audio.Stop();
						audio.clip = audio_hurt[Random.Range(0, 2)];
						audio.Play();
					}
					 

				}
				
	}
			}
	}
}
