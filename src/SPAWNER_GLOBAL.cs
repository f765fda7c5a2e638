/*
 * Keeps its whole GameObject alive across scene loads, set up in Awake.
 */
using System;
using UnityEngine;
[Serializable]
public class spawner_global : MonoBehaviour
{
	public bool ready;

	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
	}

	public virtual void Main()
	{
	}
}
