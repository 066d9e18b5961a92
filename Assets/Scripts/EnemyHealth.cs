using UnityEngine;

public class EnemyHealth : MonoBehaviour
{
    public int health;

    private void Start()
    {
        // Preferences.health collects every enemy's starting health. Ingram divides damage by this
        // total to get a percent.
        Preferences.health += health;
    }

    public void TakeDamage(int damage)
    {
        health -= damage;
        // Destroy waits until the end of the frame, so the object can still be hit this frame.
        if (health <= 0) Destroy(gameObject);
    }

    public void OnHit(int damage)
    {
        TakeDamage(damage);
    }
}
