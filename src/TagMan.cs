/*
 * Holds the tuning values that the scripts share: how many rewarded videos a player may watch and
 * the factor applied to sniper hit points.
 */
[System.Serializable]
public class TagMan
{
	public static int videos_amount;
	public static float sniper_health_factor;
}
