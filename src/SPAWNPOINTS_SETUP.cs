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
		AircraftSpawn = GameObject.Find("_SuperSpawner").GetComponent(typeof(AircraftSpawner_script)) as AircraftSpawner_script;
		InfantrySpawn = GameObject.Find("_SuperSpawner").GetComponent(typeof(InfantrySpawner_script)) as InfantrySpawner_script;
		VehicleSpawn = GameObject.Find("_SuperSpawner").GetComponent(typeof(VehicleSpawner_script)) as VehicleSpawner_script;
		SniperSpawn = GameObject.Find("_SuperSpawner").GetComponent(typeof(SniperSpawner_script)) as SniperSpawner_script;
		DefendSpawn = GameObject.Find("_SuperSpawner").GetComponent(typeof(DefendSpawner_script)) as DefendSpawner_script;
		MechSpawn = GameObject.Find("_SuperSpawner").GetComponent(typeof(MechSpawner_script)) as MechSpawner_script;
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
