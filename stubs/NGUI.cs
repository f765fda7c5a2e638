/*
 * Stand-in for the NGUI interface plug-in (outside code, not on NuGet): a label's text and a
 * sprite's name and colour, held for the game's scripts to set and read. Nothing is drawn.
 */
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}

public class UISprite : MonoBehaviour
{
	public string spriteName = string.Empty;
	public Color color = new Color(1, 1, 1, 1);
}
