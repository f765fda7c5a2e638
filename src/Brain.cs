/*
 * Holds an enemy soldier's AI state that its gun and sprite read: the mode, a headshot and death.
 */
[System.Serializable]
public class Brain : UnityEngine.MonoBehaviour
{
	public bool headshot;
	public aiStates current_mode;
	public bool is_dead;
}
