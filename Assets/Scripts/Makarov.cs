using UnityEngine;
using UnityEngine.UI;

public partial class Makarov : MonoBehaviour
{
    public GameObject[] enemies;
    private AudioSource ShotSound;
    private Transform firePoint;
    public GameObject BulletTrailPrefab;
    public float fireRate = 2.0f;
    private float timeToFire;
    public int damage=15;
    public int clipsize = 6;
    public float distance = 75;
    public int lvl;
    private bool reload = false;
    private int clip;

    void Start()
    {
        firePoint = transform.Find("FirePoint");
        ShotSound = firePoint.GetComponent<AudioSource>();//the sound object will be passed to this variable for use
        if (ShotSound == null)//if a file is not sifted threw
            Debug.LogError("No Sound");
        if (firePoint == null)//if bullet no descover
            Debug.LogError("No Fire Pounds");
        clip = clipsize;//take the amount of ammo with the cartridges
    }

    void Update()//every frame
    {
        var axis = Input.GetAxis("Fire1");// we hang on the variable of the movement of a stick of the game console
        if (axis != 0 && Input.GetButtonDown("Fire1"))
        {
            if (reload == false)//if we have not reloaded for shooting
            {
                if (clip > 0)//if there are cartridges
                {

                    if (Time.time >= timeToFire)//if enough time has passed since the last shot
                    {
                        timeToFire = Time.time + 1 / fireRate;//we calculate the time for a new shot
                        Shoot(); //produce 1 shot
                        clip--;//from the shirt we take ammunition
                    }
                    if (clip == 0)//if it is over we charge
                    {
                        ReloadGun(); //call the either gun function
                    }
                }

            }
        }
    }

    private void ReloadGun()//either gun function
    {
        reload = true;//we set the value of the re-charge variable to true
        Invoke("Reload", 2f);//after 2 seconds we call the charging function
    }
}
