using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Mossberg : MonoBehaviour
{
    public GameObject[] enemies;
    private AudioSource ShotSound;
    private Transform firePoint;
    public GameObject BulletTrailPrefab;
    public float fireRate = 2.0f;
    private float timeToFire;
    public int damage = 15;
    public int clipsize = 6;
    public float distance = 75;
    public int lvl;
    private bool reload;
    private int clip;

    void Start()
    {
        firePoint = transform.Find("FirePoint");
        ShotSound = firePoint.GetComponent<AudioSource>();//the sound object will be passed to this variable for use
        if (ShotSound == null)//if a file is not sifted threw
            Debug.LogError("No Sound");
        if (firePoint == null)//if bullet not descover
            Debug.LogError("No Fire Pounds");
        clip = clipsize;//take the amount of ammo with the cartridges 
    }

    void Update() //every frame
    {
        var axis = Input.GetAxis("Fire1");//we hang on the variable of the movement of a stick of the game console
        if (axis != 0 && Input.GetButtonDown("Fire1"))
        {
            if (reload == false)//if we have not reloaded for shooting
            {

                if (clip > 0)//if there are cartridges
                {
                    if (Time.time >= timeToFire)//if enough time has passed since the last shot we calculate the time for a new shot
                    {
                        timeToFire = Time.time + 1 / fireRate;
                        Shoot(); //produce 1 shot
                        clip--;//from the shirt we take ammunition
                    }
                    if (clip == 0)//if it is over we charge
                    {

                        ReloadGun();//call the either gun function
                        
                    }
                }

            }
        }
    }

    private void ReloadGun()//either gun function
    {
        reload = true;//we set the value of the recharge variable to true
        StartCoroutine(Wait());//call either guns function

    }
    private IEnumerator Wait()//call the waiting function
    {
        yield return new WaitForSeconds(2.5f);//we expect 2.5 seconds
        Reload();//charging function call
        

    }

}
