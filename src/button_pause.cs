/*
 * Pauses and resumes the game: Pause raises Stuff.paused and stops time, UnPause lowers it and
 * lets time run again.
 */
[System.Serializable]
public class button_pause : UnityEngine.MonoBehaviour
{
	public virtual void Pause()
	{
		Stuff.paused = true;
		UnityEngine.Time.timeScale = 0;
	}

	public virtual void UnPause()
	{
		Stuff.paused = false;
		UnityEngine.Time.timeScale = 1;
	}
}
