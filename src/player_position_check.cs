/// <summary>
/// Pins the object named "Player" to position_check every frame by overwriting its position
/// whenever it differs. Find runs only in Start, so a Player created later isn't picked up.
/// </summary>
[System.Serializable]
public class player_position_check : UnityEngine.MonoBehaviour {
    public UnityEngine.Vector3 position_check;
    public UnityEngine.Transform player;
    public player_position_check() {
    }
    public virtual void Start() => player = UnityEngine.GameObject.Find("Player").transform;
    public virtual void Update() {
        if (player.transform.position != position_check) player.transform.position = position_check;
    }
}
