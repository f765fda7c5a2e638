/*
 * Holds the game state that the scripts share: mission and level counters, the player's arrays,
 * store stock, video-ad flags and settings. Every field is static, so it lives for the whole run
 * and across scene loads. Arrays are sized to the highest slot the scripts use.
 */
[System.Serializable]
public class Stuff
{
	public static bool ad_showing;
	public static int ad_view_count;
	public static int aircraft_onscreen;
	public static int animate_star = -1;
	public static int[] armor_bought_check = new int[11];
	public static float[] armor_store_stock = new float[11];
	public static bool can_check_tappoints;
	public static bool exit_mission;
	/// <summary>
	/// String fields start empty rather than null.
	/// </summary>
	public static string filename = string.Empty;
	public static int[] helmet_bought_check = new int[15];
	public static float[] helmet_store_stock = new float[15];
	public static int infantry_onscreen;
	public static bool is_videoAd_ready;
	public static int last_equip_select;
	public static int level_headshots;
	/// <summary>
	/// These level counters are raised by Tutorial_Airstrike and the example's Step; being static,
	/// they keep their values across scene loads unless something resets them.
	/// </summary>
	public static int level_infantry_kills;
	public static int level_kills;
	public static int level_money_earned;
	public static int level_sniper_kills;
	public static int level_vehicle_kills;
	public static int level_xp;
	public static string location = string.Empty;
	public static string[] location_03_missions = new string[50];
	public static int[] mg_bin_array = new int[11];
	/// <summary>
	/// stat_updater reads slot 10 as money and slot 11 as gold, the last slot of these 12.
	/// </summary>
	public static int[] mg_player_array = new int[12];
	public static bool mission_complete;
	public static bool mission_failed;
	public static string mission_helper = string.Empty;
	public static bool mission_helper_active;
	public static string mission_type = string.Empty;
	public static bool missions_loaded;
	public static string netVerified = string.Empty;
	/// <summary>
	/// Raised when a subtitle changes; TutorialScene.Play lowers it after handing the text on.
	/// </summary>
	public static bool new_subtitle;
	/// <summary>
	/// button_pause sets this together with Time.timeScale.
	/// </summary>
	public static bool paused;
	public static int player_level;
	public static bool recheck_locations;
	public static int session_video_views;
	public static bool sniper_on_roof;
	public static int snipers_onscreen;
	public static string store_category = string.Empty;
	public static bool take_out_tank;
	public static bool tapjoy_OFF_buffer;
	public static bool tapjoy_queried;
	public static int[] tech_inv = new int[8];
	public static int[] tech_inv_check = new int[8];
	public static int time;
	public static int total_enemies;
	/// <summary>
	/// Program prints this after the tutorial run.
	/// </summary>
	public static bool tutorial_complete;
	public static int vehicles_onscreen;
	/// <summary>
	/// Raised by UnityAds_Control.VideoClosed each time an ad closes, whichever reward follows.
	/// </summary>
	public static bool videoAd_closed;
	public static bool video_ad_started;
	public static bool video_mission_helper;
	public static bool video_repair_armor;
	public static bool video_revive;
	public static bool vidrepair_armor_complete;
	public static float volume_music;
	public static int volume_music_INT;
	/// <summary>
	/// VideoClosed sets this to 2 when neither the mission helper nor the armour repair is pending.
	/// </summary>
	public static int vungle_step;
	/// <summary>
	/// Both slots start null; WeaponLoadout shows a weapon object only when its name matches an
	/// entry.
	/// </summary>
	public static string[] weapons_equipped = new string[2];
}
