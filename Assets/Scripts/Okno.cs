using UnityEngine;

// A window of the base.
public class Okno : MonoBehaviour
{
    public int health;
    internal int fullhealth;

    private void Awake()
    {
        // Records the inspector health as the maximum before any damage is taken.
        fullhealth = health;
    }

    public void HealthOkna(int damage)
    {
        health -= damage;
        if (health <= 0) Destroy(gameObject);
    }
}
