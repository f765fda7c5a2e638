/*
 * Holds the same three Transform arrays and three bool arrays as the position list component, each
 * sized to five slots in the constructor, plus one more Transform array for inspector setup.
 */
using System;
using Boo.Lang;
using UnityEngine;
[Serializable]
public class position_list_script_inspectortest : MonoBehaviour
{
	public Transform[] cover_positions;

	public Transform[] open_positions;

	public Transform[] cover_suppress;

	public bool[] cover_selected;

	public bool[] open_selected;

	public bool[] suppress_selected;

	/// <summary>
	/// Unlike the other six arrays, this one is not sized in the constructor, so it starts as
	/// whatever the inspector serializes.
	/// </summary>
	public Transform[] array2d_test;

	public position_list_script_inspectortest()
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
