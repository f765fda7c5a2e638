/*
 * Holds the hit points of an enemy's body that the player's shots lower.
 */
[System.Serializable]
public class EnemyDamageReceiver : UnityEngine.MonoBehaviour
{
	public float hitPoints = 100;
}
