/*
 * Carries out the tutorial's air strike. When airstrike is raised it is cleared, the target
 * vehicle is destroyed and the kill is counted in Stuff, which Tutorial_Control waits for.
 */
[System.Serializable]
public class Tutorial_Airstrike : UnityEngine.MonoBehaviour
{
	public bool airstrike;
	public UnityEngine.GameObject target;

	public virtual void Update()
	{
		if (airstrike)
		{
			airstrike = false;
			UnityEngine.Object.Destroy(target);
			Stuff.level_vehicle_kills++;
			Stuff.level_kills++;
		}
	}
}
