using UnityEngine;

// A first-aid item: mends every window, and is used up.
public class Healing : MonoBehaviour
{
    public void HealthHealing()
    {
        // FindObjectsOfType finds only active objects, so inactive windows are not mended.
        foreach (Okno okno in FindObjectsOfType<Okno>()) okno.health = okno.fullhealth;
        Destroy(gameObject);
    }
}
