/*
 * Sets up the player. WeaponLoadout shows the weapon objects under the weapon camera whose names
 * are in Stuff.weapons_equipped and hides the others.
 */
using System;

[Serializable]
public class player_setup : UnityEngine.MonoBehaviour
{
	public virtual void WeaponLoadout()
	{
		UnityEngine.Transform weapons = UnityEngine.GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera").transform;
		foreach (UnityEngine.Transform weapon in weapons)
		{
			weapon.gameObject.SetActive(Array.IndexOf(Stuff.weapons_equipped, weapon.gameObject.name) >= 0);
		}
	}
}
