using UnityEngine;

public class BarrelEnemy : MonoBehaviour
{
    public void Bang()
    {
        // Destroys on any hit, whatever the damage.
        Destroy(gameObject);
    }
}
