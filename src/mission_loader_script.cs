/// <summary>
/// Maps Stuff.location to a scene name, waits five seconds and then loads that scene, all in a
/// coroutine started from Start.
/// </summary>
[System.Serializable]
public class mission_loader_script : UnityEngine.MonoBehaviour {
    public string level;
    public mission_loader_script() {
    }
    public virtual void Start() => StartCoroutine_Auto(LoadLevel());
    public virtual System.Collections.IEnumerator LoadLevel() {
        // Unknown locations fall back to the ruined city scene, as "ruined_city" does.
        // "desertbase" and "snowbase" map to names without the "_A" suffix.
        if (Stuff.location == "airbase") level = "level_airbase_A"; else if (Stuff.location == "ruined_city") level = "level_ruined_city_A"; else if (Stuff.location == "alley") level = "level_alley_A"; else if (Stuff.location == "walled_city") level = "level_walled_city_A"; else if (Stuff.location == "future_city") level = "level_future_city_A"; else if (Stuff.location == "desertbase") level = "level_desertbase"; else if (Stuff.location == "snowbase") level = "level_snowbase"; else if (Stuff.location == "TEST") level = "level_ruined_city_A_test"; else level = "level_ruined_city_A";
        yield return new UnityEngine.WaitForSeconds(5);
        UnityEngine.Application.LoadLevel(level);
    }
}
