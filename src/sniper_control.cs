/*
 * Drives one sniper enemy. Awake caches its damage receiver and the sniper spawner on
 * _SuperSpawner. Init, run from Start and from OnSpawned, resets death state, scales hit points
 * and sends the sniper along a named iTween path. Update marks it dead once, on a headshot or at
 * zero hit points. Death frees its path slot, lowers the spawner's enemy count, adds XP and money
 * to the level totals and destroys the object two seconds later.
 */
using System;
using Boo.Lang;
using UnityEngine;
[Serializable]
public class sniper_control : MonoBehaviour
{
	public SniperSpawner_script sniper_spawner;

	public EnemyDamageReceiver Health;

	public bool headshot;

	public bool is_dead;

	public float hitpoints_max;

	public float xp_earn;

	public float money_earn;

	public string path_name;

	public int path_ID;

	public virtual void OnSpawned()
	{
		Init();
	}

	public virtual void Start()
	{
		Init();
	}

	public virtual void Awake()
	{
		Health = transform.GetComponent(typeof(EnemyDamageReceiver)) as EnemyDamageReceiver;
		sniper_spawner = GameObject.Find("_SuperSpawner").GetComponent(typeof(SniperSpawner_script)) as SniperSpawner_script;
	}

	public virtual void Init()
	{
		iTween.Init(gameObject);
		collider.enabled = true;
		is_dead = false;
		headshot = false;
		// The shared health factor is clamped to 0.5 to 3 before use, e.g. 0.2 becomes 0.5 and 4
		// becomes 3, and the clamped value stays in TagMan.
		if (TagMan.sniper_health_factor < 0.5f)
		{
			TagMan.sniper_health_factor = 0.5f;
		}
		if (TagMan.sniper_health_factor > 3)
		{
			TagMan.sniper_health_factor = 3;
		}
		hitpoints_max = hitpoints_max * TagMan.sniper_health_factor;
		Health.hitPoints = hitpoints_max;
		// The move takes 2.5 seconds after a one-second delay, faces along the path, and calls
		// SniperInPosition on arrival.
		iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath(path_name), "time", 2.5f, "delay", 1, "orienttopath", true, "lookahead", 0.05f, "easetype", iTween.EaseType.linear, "oncomplete", "SniperInPosition"));
	}

	public virtual void Update()
	{
		// is_dead guards both branches so the kill counters rise only once; a headshot takes
		// priority and also counts toward level_headshots.
		if (headshot && !is_dead)
		{
			is_dead = true;
			collider.enabled = false;
			Stuff.level_headshots++;
			Stuff.level_kills++;
			Stuff.level_sniper_kills++;
			despawn_enemy();
		}
		else if (Health.hitPoints <= 0 && !headshot && !is_dead)
		{
			is_dead = true;
			collider.enabled = false;
			Stuff.level_kills++;
			Stuff.level_sniper_kills++;
			despawn_enemy();
		}
	}

	public virtual void despawn_enemy()
	{
		// path_ID indexes the spawner's path_occupied array, so releasing it lets the spawner
		// reuse that path.
		sniper_spawner.path_occupied[path_ID] = false;
		sniper_spawner.enemy_amount--;
		Stuff.level_xp = (int)(Stuff.level_xp + xp_earn);
		Stuff.level_money_earned = (int)(Stuff.level_money_earned + money_earn);
		UnityEngine.Object.Destroy(gameObject, 2f);
	}

	public virtual void SniperInPosition()
	{
		// Sets a shared flag in Stuff when the sniper finishes its path.
		Stuff.sniper_on_roof = true;
	}

	public virtual void Main()
	{
	}
}
