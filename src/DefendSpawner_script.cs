/*
 * Spawns the level's defend-mode enemies at the two spawn points that spawnpoints_setup hands it.
 */
[System.Serializable]
public class DefendSpawner_script : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform[] spawn_point = new UnityEngine.Transform[2];
}
