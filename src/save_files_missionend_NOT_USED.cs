/*
 * A component whose Start and Main methods do nothing.
 */
using System;
using UnityEngine;
[Serializable]
public class save_files_missionend_NOT_USED : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Main()
	{
	}
}
