/*
 * Holds the state of the player's gun that the tutorial reads: the clips left.
 */
[System.Serializable]
public class GunScript : UnityEngine.MonoBehaviour
{
	public int clips = 20;
}
