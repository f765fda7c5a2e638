/*
 * Three temperament kinds numbered Aggressive 0, Normal 1 and Caustious 2; reordering them changes
 * these numbers.
 */
using UnityEngine;
[System.Serializable]
public enum type
{
	Aggressive,
	Normal,
	Caustious}
