/*
 * Eight enemy states with implicit values Blitzing 0 through Dead 7; adding a member in the middle
 * renumbers those after it.
 */
using UnityEngine;
[System.Serializable]
public enum aiStates
{
	Blitzing,
	Attacking,
	Cover,
	Suppressing,
	Reloading,
	Commanding,
	Injured,
	Dead}
