/*
 * Handles firing and reloading for one gun. Update fires while Fire1 is held, spacing shots by
 * fireRate and spending one round per shot through BulletTrail.Shoot. Pressing Reload with a
 * partly empty clip blocks firing for one second of animation, then refills the clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Winchester : MonoBehaviour
{
    public GameObject[] enemies;
    private AudioSource ShotSound;
    private Transform firePoint;
    public GameObject BulletTrailPrefab;

    public float fireRate = 0.2f;
    private float timeToFire = 0f;

    public int damage = 25;
    public int clipsize = 16;
    public float distance = 100f;
    public int lvl = 1;

    private bool reload = false;
    private int clip = 0;

    void Start()
    {
        // This assumes the child path 0/1/8 exists; GetChild throws otherwise.
        firePoint = transform.GetChild(0).GetChild(1).GetChild(8);
        ShotSound = GetComponent<AudioSource>();

        clip = clipsize;
    }

    void Update()
    {
        if (Input.GetButton("Fire1") && Time.time >= timeToFire && clip > 0 && reload == false)
        {
            StartCoroutine("RecoilAnim", 0);

            // fireRate is in shots per second: at 0.2, the next shot waits 1/0.2 = 5 seconds.
            timeToFire = Time.time + 1 / fireRate;

            ShotSound.Stop();
            ShotSound.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
            ShotSound.Play();
        }
        if (Input.GetButtonDown("Reload"))
        {
            if(clip < clipsize)
            {
                reload = true;
                StartCoroutine("Wait");
                transform.GetComponent<Animation>().Stop("Winchester_Idle");
                transform.GetComponent<Animation>().Play("Winchester_Reload");
            }
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1);
        transform.GetComponent<Animation>().Stop("Winchester_Reload");
        transform.GetComponent<Animation>().Play("Winchester_Idle");
        ReloadGun();
    }

    /// <summary>
    /// Shoots and decrements clip before its first yield, so both happen inside the StartCoroutine
    /// call.
    /// </summary>
    IEnumerator RecoilAnim(int recoil)
    {
        BulletTrail.Shoot(BulletTrailPrefab, firePoint, distance, damage);
        clip -= 1;
        yield return null;
    }

    void ReloadGun() {
        this.clip = clipsize  ;
        reload = false;
    }
}
