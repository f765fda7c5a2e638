/*
 * Holds the hit points of an enemy's head that the player's shots lower.
 */
[System.Serializable]
public class EnemyHeadDamageReceiver_Sniper_PATH : UnityEngine.MonoBehaviour
{
	public float hitPoints = 100;
}
