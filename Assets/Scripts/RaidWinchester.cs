/*
 * Declares a Unity component whose public fields, set in the Inspector, hold an enemy object
 * array, a bullet-trail prefab, numeric fire, clip, distance and level settings and two Light
 * references, next to private audio, transform, timing, reload and clip state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class RaidWinchester : MonoBehaviour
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

	private IEnumerator Wait()
	{
		return null;
	}

	private IEnumerator GunLight()
	{
		return null;
	}

	public GameObject[] enemies;

	private AudioSource ShotSound;

	private Transform firePoint;

	public GameObject BulletTrailPrefab;

	public float fireRate;

	/// <summary>
	/// Private, so Unity does not serialize it, and it starts at 0 on each new instance.
	/// </summary>
	private float timeToFire;

	public int damage;

	public int clipsize;

	public float distance;

	public int lvl;

	public Light pointlight;

	public Light spotlight;

	private bool reload;

	private int clip;
}
