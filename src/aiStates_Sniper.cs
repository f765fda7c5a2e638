/*
 * Same eight states as aiStates, but a distinct enum that needs a cast to convert between them.
 */
using UnityEngine;
[System.Serializable]
public enum aiStates_Sniper
{
	Blitzing,
	Attacking,
	Cover,
	Suppressing,
	Reloading,
	Commanding,
	Injured,
	Dead}
