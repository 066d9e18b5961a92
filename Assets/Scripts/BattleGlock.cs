/*
 * A Unity component with the same public settings and private clip, reload and fire-timing fields
 * as BattleAK47.
 */
using UnityEngine;

public class BattleGlock : MonoBehaviour
{
	public GameObject[] enemies;
	private AudioSource ShotSound;
	private Transform firePoint;
	public GameObject BulletTrailPrefab;
	public float fireRate;
	private float timeToFire;
	public int damage;
	public int clipsize;
	public float distance;
	private bool reload;
	public int lvl;
	private int clip;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void ReloadGun()
	{
	}

}
