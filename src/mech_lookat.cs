/// <summary>
/// Moves the object along a named iTween path by a fraction that grows each frame, at a rate chosen
/// from the path name in Start. Other names keep increment_factor as set.
/// </summary>
[System.Serializable]
public class mech_lookat : UnityEngine.MonoBehaviour {
    public string path_name;
    public int path_ID;
    public bool path_set;
    public float percent;
    public float increment_factor;
    public mech_lookat() => percent = 0.01f;
    public virtual void Start() {
        iTween.Init(gameObject);
        if (path_name == "ruined_city_path_mech_1")
        {
          increment_factor = 0.001f;
        }
        else if (path_name == "ruined_city_path_mech_2") increment_factor = 0.0008f;
    }
    public virtual void Update() {
        iTween.PutOnPath(gameObject, iTweenPath.GetPath(path_name), percent);
        // Below 0.94, progress grows linearly. After that it adds 30 steps' share of the gap to 1.
        // With 0.001 at 0.94 that adds 0.06*0.03=0.0018, shrinking toward 1.
        if (!(percent >= 0.94f)) percent += increment_factor; else if (!(percent < 0.94f) && !(percent >= 1)) percent += (1 - percent) * (increment_factor * 30);
    }
}
