/*
 * Stand-in for the Control Freak touch-input plug-in (outside code, not on NuGet): an input
 * binding with its id, and the drag component that the tutorial looks up.
 */
using UnityEngine;

[System.Serializable]
public class InputItem
{
	public string id = string.Empty;
}

public class Drag : MonoBehaviour
{
}
