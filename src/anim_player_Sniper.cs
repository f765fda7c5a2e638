/*
 * Holds whether a sniper's sprite is crouching, which its rifle reads for its offset and spread.
 */
[System.Serializable]
public class anim_player_Sniper : UnityEngine.MonoBehaviour
{
	public bool is_crouching;
}
