/// <summary>
/// Watches Stuff.animate_star every frame: 1 spawns the star effect at the gun, 2 at the item, and
/// any value besides -1 plays this object's audio.
/// </summary>
[System.Serializable]
public class upgrade_animation_all : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject star_effect;

	private UnityEngine.GameObject star_effect_spawn;

	public UnityEngine.Transform gun_position;

	public UnityEngine.Transform item_position;

	public virtual void Update()
	{
		if (Stuff.animate_star != -1)
		{
			// The coroutine runs up to its first yield inside StartCoroutine, so it reads
			// animate_star before the reset below clears it.
			StartCoroutine(StarAnimation());
			Stuff.animate_star = -1;
		}
	}

	public virtual System.Collections.IEnumerator StarAnimation()
	{
		if (Stuff.animate_star == 1)
		{
			star_effect_spawn = UnityEngine.Object.Instantiate(star_effect, gun_position.position, gun_position.rotation) as UnityEngine.GameObject;
		}
		else if (Stuff.animate_star == 2)
		{
			star_effect_spawn = UnityEngine.Object.Instantiate(star_effect, item_position.position, item_position.rotation) as UnityEngine.GameObject;
		}
		audio.Play();
		Stuff.animate_star = -1;
		yield return new UnityEngine.WaitForSeconds(0.2f);
	}

	public virtual void Main()
	{
	}
}
