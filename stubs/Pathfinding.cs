/*
 * Stand-in for the A* Pathfinding plug-in's path follower (outside code, not on NuGet): only the
 * speed that the game's scripts read.
 */
using UnityEngine;

public class AIPath : MonoBehaviour
{
	public float speed = 3;
}
