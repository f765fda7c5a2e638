/*
 * Stores three Transform arrays of positions and three bool arrays beside them, all set in the
 * Unity inspector. The constructor gives each of the six arrays five slots, so a newly added
 * component shows five empty entries in each list.
 */
using System;
using Boo.Lang;
using UnityEngine;
[Serializable]
public class position_list_script : MonoBehaviour
{
	public Transform[] cover_positions;

	public Transform[] open_positions;

	public Transform[] cover_suppress;

	public bool[] cover_selected;

	public bool[] open_selected;

	public bool[] suppress_selected;

	public position_list_script()
	{
		cover_positions = new Transform[5];
		open_positions = new Transform[5];
		cover_suppress = new Transform[5];
		cover_selected = new bool[5];
		open_selected = new bool[5];
		suppress_selected = new bool[5];
	}

	public virtual void Main()
	{
	}
}
