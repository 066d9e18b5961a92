/*
 * Holds per-weapon values set in the Inspector and links to player model parts and effects; all
 * four methods have empty bodies, so the private reload, clip and timeToFire fields keep their
 * defaults.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PRemington : MonoBehaviour
{
	public GameObject[] enemies;

	public GameObject gun;

	public GameObject Arm1;

	public GameObject Arm2;

	public GameObject Head;

	public GameObject player;

	public AudioSource ShotSound;

	public Transform firePoint;

	public GameObject BulletTrailPrefab;

	public float fireRate;

	private float timeToFire;

	public int damage;

	public int clipsize;

	public float distance;

	public int lvl;

	private bool reload;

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

	public void StartPosition()
	{
	}
}
