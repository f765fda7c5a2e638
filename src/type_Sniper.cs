/*
 * Sniper temperament kinds, with the same names and numbers as type but a separate enum.
 */
using UnityEngine;
[System.Serializable]
public enum type_Sniper
{
	Aggressive,
	Normal,
	Caustious}
