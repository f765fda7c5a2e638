/*
 * Turns this object to face target every frame; if none is set in the inspector, Start looks up
 * the player's weapon camera by its scene path.
 */
using System;
using UnityEngine;
[Serializable]
public class sprite_lookat : MonoBehaviour
{
	public GameObject target;

	public virtual void Start()
	{
		if (target == null)
		{
			target = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera");
		}
	}

	public virtual void Update()
	{
		transform.LookAt(target.transform);
	}

	public virtual void Main()
	{
	}
}
