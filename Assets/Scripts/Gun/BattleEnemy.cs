using UnityEngine;

public class BattleEnemy : MonoBehaviour
{
    public int health;

    public void Enemydamage(int damage)
    {
        health -= damage;
        // Overkill leaves health negative. Destroy takes effect at the end of the frame.
        if (health <= 0) Destroy(gameObject);
    }
}
