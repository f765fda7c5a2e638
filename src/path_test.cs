/// <summary>
/// Moves the object once along the "path_sky_1" iTween path over 15 seconds, after a one-second
/// delay, easing in and out and facing along the path.
/// </summary>
[System.Serializable]
public class path_test : UnityEngine.MonoBehaviour {
    public path_test() {
    }
    public virtual void Start() => iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("path_sky_1"), "time", 15, "delay", 1, "orienttopath", true, "lookahead", 0.15f, "easetype", iTween.EaseType.easeInOutSine));
}
