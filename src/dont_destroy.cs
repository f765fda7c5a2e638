/*
 * Keeps this object across scene loads, set from Start rather than Awake.
 */
using System;
using UnityEngine;
[Serializable]
public class dont_destroy : MonoBehaviour
{
	public virtual void Start()
	{
		UnityEngine.Object.DontDestroyOnLoad(this);
	}

	public virtual void Main()
	{
	}
}
