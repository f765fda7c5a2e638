/*
 * Holds the hit points of an enemy's head that the player's shots lower.
 */
[System.Serializable]
public class EnemyHeadDamageReceiver : UnityEngine.MonoBehaviour
{
	public float hitPoints = 100;
}
