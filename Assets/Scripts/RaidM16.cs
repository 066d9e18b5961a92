/*
 * A Unity component that only declares fields; Unity serializes the public ones so they can be
 * edited per instance.
 */
using UnityEngine;

public class RaidM16 : MonoBehaviour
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

	public int lvl;

	public Light pointlight;

	public Light spotlight;

	private bool reload;

	/// <summary>
	/// Unserialized, so every instance starts at zero.
	/// </summary>
	private int clip;
}
