/*
 * Shows the player's stats. RefreshStats writes the money (Stuff.mg_player_array[10]), gold ([11])
 * and level to their labels.
 */
[System.Serializable]
public class stat_updater : UnityEngine.MonoBehaviour
{
	public UILabel money_label;
	public UILabel gold_label;
	public UILabel level_label;

	public virtual void RefreshStats()
	{
		money_label.text = string.Empty + Stuff.mg_player_array[10];
		gold_label.text = string.Empty + Stuff.mg_player_array[11];
		level_label.text = string.Empty + Stuff.player_level;
	}
}
