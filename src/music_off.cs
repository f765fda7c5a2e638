/// <summary>
/// Fades this object's audio volume to zero over one second once the mission completes. sa makes
/// the fade start only once.
/// </summary>
[System.Serializable]
public class music_off : UnityEngine.MonoBehaviour {
    public bool sa;
    public music_off() {
    }
    public virtual void Update() {
        if (Stuff.mission_complete && !sa) {
            sa = true;
            iTween.AudioTo(gameObject, 0, 1, 1);
        }
    }
}
