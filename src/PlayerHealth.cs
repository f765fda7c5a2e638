/*
 * Holds the player's health. ApplyDamage, sent by enemy shells with {damage, ...}, lowers it by
 * the damage.
 */
using System;

[Serializable]
public class PlayerHealth : UnityEngine.MonoBehaviour
{
	public float health = 100;

	public virtual void ApplyDamage(object[] damageInfo)
	{
		health -= Convert.ToSingle(damageInfo[0]);
	}
}
