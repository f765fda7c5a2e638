/*
 * Holds a path enemy's headshot flag that its sprite reads.
 */
[System.Serializable]
public class defend_enemy_control : UnityEngine.MonoBehaviour
{
	public bool headshot;
}
