/*
 * Runs an automatic gun that points its FirePoint child at the first object in enemies every frame
 * and, once the fire timer has elapsed, clip is below clipsize and reload is false, fires 2D
 * raycasts along FirePoint's right vector. A lvl above 8 fires a burst of rays, each costing lvl
 * rounds; lower levels fire one ray costing lvl rounds. Enemy hits call EnemyHealth.OnHit and add
 * a damage percentage to Preferences.SQLResume; Special hits without Healing go to Okno. A full
 * clip makes Update call ReloadGun, which starts the Wait coroutine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class MP5 : MonoBehaviour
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

    private bool reload;

    private int clip;

    private void Start()
    {
        this.ShotSound = base.GetComponent<AudioSource>();
        this.firePoint = base.transform.Find("FirePoint");
        if (this.firePoint == null)
        {
            Debug.LogError("No Firepoint");
        }
    }

    private void Update()
    {
        if (this.enemies.Length > 0)
        {
            // The Atan angle stays within -90 to 90 degrees, and Slerp with t = 1 jumps straight
            // to it.
            float angle = Mathf.Atan((this.enemies[0].transform.position.y - this.firePoint.position.y) / (this.enemies[0].transform.position.x - this.firePoint.position.x)) * Mathf.Rad2Deg;
            this.firePoint.rotation = Quaternion.Slerp(this.firePoint.rotation, Quaternion.AngleAxis(angle, Vector3.forward), 1f);
        }
        if (Time.time >= this.timeToFire && this.clip < this.clipsize && !this.reload)
        {
            // fireRate 5 spaces shots 0.2 seconds apart.
            this.timeToFire = Time.time + 1f / this.fireRate;
            if (this.lvl > 8)
            {
                int i = 0;
                // Burst length is Math.Round(clipsize / 10.0) + 1 rays, with no clip test between
                // them.
                while (i <= Math.Round(this.clipsize / 10.0))
                {
                    if (this.enemies.Length != 0)
                    {
                        List<int> list = new List<int>();
                        Vector3 position = this.firePoint.position;
                        Vector3 right = this.firePoint.right;
                        // The distance cast serves as a hit test; the 1000-unit cast with matching
                        // origin, direction and mask then gives the hit point and distance for the
                        // same nearest collider, provided distance does not exceed 1000.
                        if (Physics2D.Raycast(position, right, this.distance, 257))
                        {
                            RaycastHit2D raycastHit2D = Physics2D.Raycast(position, right, 1000f, 257);
                            if (raycastHit2D.transform.tag == "Enemy")
                            {
                                // Burst hits on Enemy-tagged objects always record and call OnHit;
                                // the single-shot path first requires an EnemyHealth with health
                                // above 0.
                                list.Add((int)Math.Round((float)this.damage / Preferences.health * 100f));
                                raycastHit2D.transform.gameObject.GetComponent<EnemyHealth>().OnHit(this.damage);
                            }
                            else if (raycastHit2D.transform.tag == "Special" && raycastHit2D.transform.GetComponent<Healing>() == null)
                            {
                                raycastHit2D.transform.gameObject.GetComponent<Okno>().HealthOkna(this.damage);
                            }
                            Debug.DrawRay(position, right * raycastHit2D.distance, Color.yellow);
                            this.SpawnTrail(raycastHit2D.point);
                        }
                        else
                        {
                            Debug.DrawRay(position, right * 10000f, Color.yellow);
                        }
                        if (list.Count > 0)
                        {
                            // Each shot holds at most one value, so the integer average equals it.
                            int num = list.Sum() / list.Count;
                            Preferences.SQLResume.TempDmg += num;
                            Preferences.SQLResume.TempDmgCount++;
                        }
                    }
                    this.ShotSound.Play();
                    // Each burst ray adds lvl rounds: clipsize 30 and lvl 9 fire 4 rays, moving
                    // clip from 0 to 36 in one trigger.
                    this.clip += this.lvl;
                    i++;
                }
            }
            else
            {
                this.ShotSound.Play();
                this.clip += this.lvl;
                if (this.enemies.Length > 0)
                {
                    List<int> list = new List<int>();
                    Vector3 position = this.firePoint.position;
                    Vector3 right = this.firePoint.right;
                    if (Physics2D.Raycast(position, right, this.distance, 257))
                    {
                        RaycastHit2D raycastHit2D = Physics2D.Raycast(position, right, 1000f, 257);
                        if (raycastHit2D.transform.tag == "Enemy")
                        {
                            // A target whose health is 0 or below is neither damaged nor recorded.
                            if (raycastHit2D.transform.GetComponent<EnemyHealth>() != null && raycastHit2D.transform.GetComponent<EnemyHealth>().health > 0)
                            {
                                list.Add((int)Math.Round((float)this.damage / Preferences.health * 100f));
                                raycastHit2D.transform.gameObject.GetComponent<EnemyHealth>().OnHit(this.damage);
                            }
                        }
                        else if (raycastHit2D.transform.tag == "Special" && raycastHit2D.transform.GetComponent<Healing>() == null)
                        {
                            raycastHit2D.transform.gameObject.GetComponent<Okno>().HealthOkna(this.damage);
                        }
                        Debug.DrawRay(position, right * raycastHit2D.distance, Color.yellow);
                        this.SpawnTrail(raycastHit2D.point);
                    }
                    else
                    {
                        Debug.DrawRay(position, right * 10000f, Color.yellow);
                    }
                    if (list.Count > 0)
                    {
                        int num = list.Sum() / list.Count;
                        Preferences.SQLResume.TempDmg += num;
                        Preferences.SQLResume.TempDmgCount++;
                    }
                }
            }
        }
        else if (this.clip >= this.clipsize)
        {
            // Reached every frame the fire test fails with clip at or above clipsize, each time
            // starting a new Wait.
            this.ReloadGun();
        }
    }

    private void ReloadGun()
    {
        base.StartCoroutine(this.Wait());
    }
}
