/*
 * Handles tap-to-fire for one gun: a new touch, with rounds left and no reload flagged, plays the
 * shot sound, casts one forward ray of 50 units, applies damage to each enemy component found on
 * the object hit, spends a round and spawns a trail. The clip starts full in Start, and ReloadGun
 * refills it while setting the flag that blocks Update.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class BattleMP5 : MonoBehaviour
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
    private bool reload = false;
    private int clip;

    void Start()
    {
        ShotSound = GetComponent<AudioSource>();
        // A missing AudioSource is logged but does not stop the gun; shots then fire silently.
        if (ShotSound == null) Debug.LogError("Không có AudioSource trên súng!");

        firePoint = transform.Find("firePoint");
        if (firePoint == null) firePoint = transform;

        clip = clipsize;
    }

    void Update()
    {
        if (Input.touchCount > 0
        && Input.GetTouch(0).phase == TouchPhase.Began
        && clip > 0 && reload == false)
        {
            if (ShotSound != null) ShotSound.Play();

            if (firePoint == null)
            {
                Debug.LogError("Không tìm thấy firePoint!");
                return;
            }

            Vector3 hitPosition = firePoint.position + firePoint.forward * 50;

            foreach (GameObject enemy in enemies)
            {
                if (enemy == null) continue;

                Ray ray = new Ray(firePoint.position, firePoint.forward);
                if (Physics.Raycast(ray, out RaycastHit hit, 50))
                {
                    hitPosition = hit.point;

                    BattleEnemy battleEnemy = hit.transform.GetComponent<BattleEnemy>();
                    HpBarEnemy hpBar = hit.transform.GetComponent<HpBarEnemy>();
                    BarrelEnemy barrel = hit.transform.GetComponent<BarrelEnemy>();
                    BossBattleEnemy boss = hit.transform.GetComponent<BossBattleEnemy>();

                    if (battleEnemy != null) battleEnemy.Enemydamage(damage);
                    // The hp bar is lowered through a coroutine, so its decrease can take effect
                    // over later frames rather than at once.
                    if (hpBar != null) StartCoroutine(hpBar.DecreaseHp(damage));
                    if (barrel != null) barrel.Bang();
                    if (boss != null) boss.bossdamage(damage);
                }
                break;
            }

            // With clipsize 12, the twelfth tap takes clip to 0 and the clip > 0 check stops
            // further shots.
            clip = clip - 1;
            StartCoroutine(SpawnTrail(hitPosition));
        }
    }

    void ReloadGun()
    {
        if (Input.touchCount > 0
        && Input.GetTouch(0).phase == TouchPhase.Began
        && clip < clipsize)
        {
            // While reload is true, Update fires no shots.
            reload = true;
            clip = clipsize;
        }
    }
}
