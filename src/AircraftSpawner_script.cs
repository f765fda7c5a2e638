/*
 * Spawns the level's aircraft at the spawn points that spawnpoints_setup hands it.
 */
[System.Serializable]
public class AircraftSpawner_script : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform[] spawn_point = new UnityEngine.Transform[3];
}
