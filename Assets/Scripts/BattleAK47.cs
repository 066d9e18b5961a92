/*
 * A Unity component with the same fields as AK47: public inspector settings for fire rate, damage,
 * clip size, distance and level, plus private clip and reload state.
 */
using UnityEngine;

public class BattleAK47 : MonoBehaviour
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
	private int clip;
	public int lvl;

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
