/*
 * A Unity component with the same settings and state fields as BattleAK47, plus a Wait method
 * declared as an IEnumerator.
 */
using UnityEngine;
using System.Collections;

public class BattleDragunov : MonoBehaviour
{
	public GameObject[] enemies;
	private AudioSource ShotSound;
	private Transform firePoint;
	public GameObject BulletTrailPrefab;
	private bool reload;
	private int clip;

	public float fireRate;
	private float timeToFire;
	public int damage;
	public int clipsize;
	public float distance;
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

	/// <summary>
	/// Declared to return IEnumerator, the coroutine type, but as written it returns null.
	/// </summary>
	private IEnumerator Wait()
	{
		return null;
	}

}
