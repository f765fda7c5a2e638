/*
 * Spawns the level's vehicle at the spawn points that spawnpoints_setup hands it.
 */
[System.Serializable]
public class VehicleSpawner_script : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform[] spawn_point = new UnityEngine.Transform[3];
}
