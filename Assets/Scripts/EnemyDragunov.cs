/*
 * Unity component whose public fields Unity serializes for editing in the Inspector, while private
 * ones such as ShotSound, firePoint and clip are not; Start, Update and ReloadGun are empty.
 */
using UnityEngine;

public class EnemyDragunov : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void ReloadGun()
	{
	}

	public GameObject[] enemies;

	private AudioSource ShotSound;

	private Transform firePoint;

	public GameObject BulletTrailPrefab;

	public float fireRate;

	private float timeToFire;

	public int damage;

	public int clipsize;

	public float distance;

	public int lvl;

	private bool reload;

	private int clip;
}
