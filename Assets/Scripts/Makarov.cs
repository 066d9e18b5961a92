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
        // FirePoint must be a direct child. If it is missing, the sound lookup is skipped and both
        // errors are logged.
        firePoint = transform.Find("FirePoint");
        ShotSound = firePoint != null ? firePoint.GetComponent<AudioSource>() : null;//the sound object will be passed to this variable for use
        if (ShotSound == null)//if there is no sound
            Debug.LogError("No Sound");
        if (firePoint == null)//if there is no fire point
            Debug.LogError("No Fire Pounds");
        clip = clipsize;//start with a full clip
    }

    void Update()//every frame
    {
        var axis = Input.GetAxis("Fire1");//the fire axis of the gamepad's stick
        // Fires only on the frame the button goes down, so holding it never repeats shots. The
        // axis must also be nonzero.
        if (axis != 0 && Input.GetButtonDown("Fire1"))
        {
            if (reload == false)//if we have not reloaded for shooting
            {
                if (clip > 0)//if there are cartridges
                {

                    if (Time.time >= timeToFire)//if enough time has passed since the last shot
                    {
                        // With fireRate 2.0 the next shot is allowed 0.5 s later. A fireRate of 0
                        // makes the wait infinite.
                        timeToFire = Time.time + 1 / fireRate;//we calculate the time for a new shot
                        Shoot(); //produce 1 shot
                        clip--;//spend a round
                    }
                    // Checked only while rounds were left, so reload starts once, on the shot that
                    // empties the clip.
                    if (clip == 0)//reload when the clip is empty
                    {
                        ReloadGun(); //start reloading
                    }
                }

            }
        }
    }

    private void ReloadGun()//start reloading
    {
        reload = true;//the gun is reloading
        // Reload is looked up by name, and the delay uses scaled time.
        Invoke("Reload", 2f);//refill the clip after 2 seconds
    }
}
