/*
 * Holds the direction a path enemy runs in ("right", "left", "front" or empty) that its sprite
 * reads.
 */
[System.Serializable]
public class defend_enemy_direction : UnityEngine.MonoBehaviour
{
	public string direction = string.Empty;
}
