/*
 * Holds the health of the barrier the player hides behind. ApplyBarrierDamage, sent by enemy
 * shells, lowers it by the damage.
 */
[System.Serializable]
public class barrier_health : UnityEngine.MonoBehaviour
{
	public float health = 155;

	public virtual void ApplyBarrierDamage(float damage)
	{
		health -= damage;
	}
}
