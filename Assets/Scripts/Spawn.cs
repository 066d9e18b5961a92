/*
 * Spawns enemy prefabs at one spawn point chosen in Start, adding one per frame whenever fewer
 * than two enemies exist, until maxamount have been spawned; a slider shows the spawned count.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Spawn : MonoBehaviour
{
    public GameObject zombie;
    private Vector3 SpawnPoint;
    public int maxamount;
    public int zcount;
    public int zhealth;
    public Slider waveslider;

    private int spawnz;
    void Start()
    {
        zcount = 0;
        if (SceneManager.GetActiveScene().buildIndex != 7)
        {
            // Random.Range with ints excludes the maximum, so with 4 children the point is the
            // child named 1, 2 or 3.
            spawnz = UnityEngine.Random.Range(1, GameObject.FindWithTag("spawn").transform.childCount);
            SpawnPoint = GameObject.FindWithTag("spawn").transform.Find(spawnz.ToString()).transform.position;
        }
        else
        {
            UnityEngine.Debug.Log("Выбрана карта с боссом!");
            // Only at build index 7 is health derived: maxamount 10 gives 200; elsewhere the
            // inspector value is used.
            zhealth = maxamount * 20;
            SpawnPoint = GameObject.FindWithTag("spawn").transform.Find("1").transform.position;
        }
        waveslider.maxValue = maxamount;
        SpawnEnemy();
    }

    // Update is called once per frame
    void Update()
    {
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("enemy");
        waveslider.value = zcount;
        if (enemies.Length < 2 && zcount < maxamount)
        {
            SpawnEnemy();
        }
    }
    void SpawnEnemy()
    {
        zcount++;
        GameObject newzombie = Instantiate(zombie, SpawnPoint, Quaternion.identity);
        Enemy enemyscript = newzombie.GetComponent<Enemy>();
        enemyscript.health = zhealth;
    }
}
