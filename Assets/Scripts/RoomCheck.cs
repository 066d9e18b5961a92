using UnityEngine;
using UnityEngine.SceneManagement;

public class RoomCheck : MonoBehaviour
{
    /// <summary>
    /// Set from outside or the Inspector; starts off, and Start and Update do not read it.
    /// </summary>
    public bool checkon=false;
    private float timetocheck;
    private GameObject[] enemies;
    private GameObject[] survs;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
