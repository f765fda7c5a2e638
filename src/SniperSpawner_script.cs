/*
 * Spawns the level's snipers at the spawn points that spawnpoints_setup hands it, keeping which
 * sniper paths are taken and how many snipers are alive.
 */
[System.Serializable]
public class SniperSpawner_script : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform[] spawn_point = new UnityEngine.Transform[3];
	public bool[] path_occupied = new bool[3];
	public int enemy_amount;
}
