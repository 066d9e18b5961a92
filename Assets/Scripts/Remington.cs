/*
 * Fires a raycast shot along the fire point's right axis when E is pressed, but only while an
 * object tagged enemy exists and no reload is running. Each shot uses one round, draws a bullet
 * trail to the hit point and plays the attached sound. An empty clip sets the reload flag, which
 * blocks Update until the Wait coroutine refills the clip 0.6 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Remington : MonoBehaviour
{
    public GameObject[] enemies;
    private AudioSource ShotSound;
    private Transform firePoint;
    public GameObject BulletTrailPrefab;

    public float fireRate = 1.8f;
    private float timeToFire = 0f;

    public int damage;

    public int clipsize;
    public float distance;
    public int lvl;

    private bool reload = false;
    private int clip = 0;

    void Start()
    {
        firePoint = transform.Find("parent/child/FirePoint");
        Debug.Log(SceneManager.GetActiveScene().buildIndex);
        reload = false;
        clip = clipsize;
        ShotSound = GetComponent<AudioSource>();
        // Range grows by 11 per level: lvl 1 gives 6, lvl 2 gives 17, lvl 3 gives 28, replacing
        // any inspector value.
        distance = lvl * 11 - 5;
        if (distance == 0) distance = 6;
        UnityEngine.Debug.Log("Установлена годная дистанция " + distance);
    }

    // Update is called once per frame
    void Update()
    {
        if (reload == false)
        {
            if (Input.GetKeyDown(KeyCode.E) && Time.time >= timeToFire)
            {
                // The cooldown is the inverse of fireRate, so at 1.8 the next shot is allowed
                // about 0.56 s later; it is set before the enemy check, so a press with no enemies
                // still starts it.
                timeToFire = Time.time+1/fireRate;

                enemies = GameObject.FindGameObjectsWithTag("enemy");
                
                if (enemies.Length > 0)
                {
                    clip -= 1;
                    RaycastHit2D hitInfo = Physics2D.Raycast(firePoint.position, firePoint.right,distance);
                    Vector3 hitPosition = hitInfo.point;
                    GameObject trail = Instantiate(BulletTrailPrefab,firePoint.position,Quaternion.identity);
                    trail.GetComponent<BulletTrail>().SetTargetPosition(hitPosition);
                    if (hitInfo)
                        {
                            UnityEngine.Debug.Log(hitInfo.transform.name + " reporting in!");
                            Instantiate(BulletTrailPrefab, firePoint.position, firePoint.rotation);
                        }

                    // Checked after the decrement, so a clip of 5 allows five shots before the
                    // reload starts.
                    if (clip == 0)
                    {
                        Debug.Log("Need to reload");
                        ReloadGun();
                    }
                    Debug.Log("Осталось патронов: " + clip + "/" + clipsize);
                    ShotSound.Play();
                }
            }
           
        }

    }
    void ReloadGun()
    {
        reload = true;
        StartCoroutine(Wait());
    }
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.6f);
        clip = clipsize;
        reload = false;
    }
}
