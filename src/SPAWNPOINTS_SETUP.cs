/*
 * Hands this object's named child transforms to the six spawner components found on the
 * _SuperSpawner object. Awake looks each spawner up. Start writes children such as air_spawn_1
 * into each spawner's spawn_point array. Each spawner gets three points except the defend spawner,
 * which gets two; when the last named child is absent, that slot repeats the first point.
 */
using System;
using UnityEngine;
[Serializable]
public class spawnpoints_setup : MonoBehaviour
{
	public AircraftSpawner_script AircraftSpawn;

	public InfantrySpawner_script InfantrySpawn;

	public VehicleSpawner_script VehicleSpawn;

	public SniperSpawner_script SniperSpawn;

	public DefendSpawner_script DefendSpawn;

	public MechSpawner_script MechSpawn;

	public virtual void Awake()
	{
		// All six lookups find the same object by name; if _SuperSpawner is absent, Find returns
		// null and the first GetComponent call throws.
		GameObject gameObject = GameObject.Find("_SuperSpawner");
		Type typeFromHandle = typeof(AircraftSpawner_script);
		AircraftSpawn = gameObject.GetComponent(typeFromHandle) as AircraftSpawner_script;
		GameObject gameObject2 = GameObject.Find("_SuperSpawner");
		Type typeFromHandle2 = typeof(InfantrySpawner_script);
		InfantrySpawn = gameObject2.GetComponent(typeFromHandle2) as InfantrySpawner_script;
		GameObject gameObject3 = GameObject.Find("_SuperSpawner");
		Type typeFromHandle3 = typeof(VehicleSpawner_script);
		VehicleSpawn = gameObject3.GetComponent(typeFromHandle3) as VehicleSpawner_script;
		GameObject gameObject4 = GameObject.Find("_SuperSpawner");
		Type typeFromHandle4 = typeof(SniperSpawner_script);
		SniperSpawn = gameObject4.GetComponent(typeFromHandle4) as SniperSpawner_script;
		GameObject gameObject5 = GameObject.Find("_SuperSpawner");
		Type typeFromHandle5 = typeof(DefendSpawner_script);
		DefendSpawn = gameObject5.GetComponent(typeFromHandle5) as DefendSpawner_script;
		GameObject gameObject6 = GameObject.Find("_SuperSpawner");
		Type typeFromHandle6 = typeof(MechSpawner_script);
		MechSpawn = gameObject6.GetComponent(typeFromHandle6) as MechSpawner_script;
	}

	/// <summary>
	/// Runs in Start, after Awake has cached the spawner references this method writes through.
	/// </summary>
	public virtual void Start()
	{
		// The first two points are not checked; transform.Find returns null for an absent child,
		// and that null is stored.
		AircraftSpawn.spawn_point[0] = transform.Find("air_spawn_1");
		AircraftSpawn.spawn_point[1] = transform.Find("air_spawn_2");
		// A Unity object converts to false when missing, so a map with only air_spawn_1 and
		// air_spawn_2 gets air_spawn_1 again in slot 2.
		if (!transform.Find("air_spawn_3"))
		{
			AircraftSpawn.spawn_point[2] = transform.Find("air_spawn_1");
		}
		else
		{
			AircraftSpawn.spawn_point[2] = transform.Find("air_spawn_3");
		}
		InfantrySpawn.spawn_point[0] = transform.Find("infantry_spawn_1");
		InfantrySpawn.spawn_point[1] = transform.Find("infantry_spawn_2");
		if (!transform.Find("infantry_spawn_3"))
		{
			InfantrySpawn.spawn_point[2] = transform.Find("infantry_spawn_1");
		}
		else
		{
			InfantrySpawn.spawn_point[2] = transform.Find("infantry_spawn_3");
		}
		VehicleSpawn.spawn_point[0] = transform.Find("vehicle_spawn_1");
		VehicleSpawn.spawn_point[1] = transform.Find("vehicle_spawn_2");
		if (!transform.Find("vehicle_spawn_3"))
		{
			VehicleSpawn.spawn_point[2] = transform.Find("vehicle_spawn_1");
		}
		else
		{
			VehicleSpawn.spawn_point[2] = transform.Find("vehicle_spawn_3");
		}
		SniperSpawn.spawn_point[0] = transform.Find("sniper_spawn_1");
		SniperSpawn.spawn_point[1] = transform.Find("sniper_spawn_2");
		if (!transform.Find("sniper_spawn_3"))
		{
			SniperSpawn.spawn_point[2] = transform.Find("sniper_spawn_1");
		}
		else
		{
			SniperSpawn.spawn_point[2] = transform.Find("sniper_spawn_3");
		}
		// The defend spawner fills only slots 0 and 1, and slot 1 falls back to defend_spawn_1.
		DefendSpawn.spawn_point[0] = transform.Find("defend_spawn_1");
		if (!transform.Find("defend_spawn_2"))
		{
			DefendSpawn.spawn_point[1] = transform.Find("defend_spawn_1");
		}
		else
		{
			DefendSpawn.spawn_point[1] = transform.Find("defend_spawn_2");
		}
		MechSpawn.spawn_point[0] = transform.Find("mech_spawn_1");
		MechSpawn.spawn_point[1] = transform.Find("mech_spawn_2");
		if (!transform.Find("mech_spawn_3"))
		{
			MechSpawn.spawn_point[2] = transform.Find("mech_spawn_1");
		}
		else
		{
			MechSpawn.spawn_point[2] = transform.Find("mech_spawn_3");
		}
	}

	public virtual void Main()
	{
	}
}
