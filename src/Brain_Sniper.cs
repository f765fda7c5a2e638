/*
 * Holds a sniper's AI state that its gun reads: the mode, a headshot and death.
 */
[System.Serializable]
public class Brain_Sniper : UnityEngine.MonoBehaviour
{
	public bool headshot;
	public aiStates_Sniper current_mode;
	public bool is_dead;
}
