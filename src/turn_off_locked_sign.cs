/// <summary>
/// Each time this object is enabled, it hides all four sign objects and their children once the
/// first entry of Stuff.mg_player_array reaches 49500.
/// </summary>
[System.Serializable]
public class turn_off_locked_sign : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject sign1;

	public UnityEngine.GameObject sign2;

	public UnityEngine.GameObject sign3;

	public UnityEngine.GameObject sign4;

	public virtual void OnEnable()
	{
		if (Stuff.mg_player_array[0] >= 49500)
		{
			sign1.SetActiveRecursively(false);
			sign2.SetActiveRecursively(false);
			sign3.SetActiveRecursively(false);
			sign4.SetActiveRecursively(false);
		}
	}

	public virtual void Main()
	{
	}
}
