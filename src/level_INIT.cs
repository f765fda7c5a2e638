/*
 * Holds the level's state that the timer sets: whether a timed mission has run out.
 */
[System.Serializable]
public class level_INIT : UnityEngine.MonoBehaviour
{
	public bool times_up;
}
