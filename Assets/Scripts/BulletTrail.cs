using UnityEngine;

public class BulletTrail : MonoBehaviour
{
    /// <summary>
    /// Seconds the trail takes from start to target. Halfway (0.025 s) it is at the midpoint.
    /// </summary>
    private const float FlightTime = 0.05f;
    private Vector3 start;
    private Vector3 target;
    /// <summary>
    /// A negative value means no target has been set, and Update leaves the object alone until
    /// SetTargetPosition runs.
    /// </summary>
    private float flown = -1f;

    // A trail made at one point that flies to another.
    public static void Spawn(GameObject prefab, Vector3 from, Vector3 to)
    {
        // The prefab must carry a BulletTrail; otherwise GetComponent returns null and this
        // throws.
        Instantiate(prefab, from, Quaternion.identity).GetComponent<BulletTrail>().SetTargetPosition(to);
    }

    // A 2D shot from firePoint along firePoint.right within distance: a trail to what it hits, or to the end of
    // the range, and damage to an EnemyHealth that it hits.
    public static void Shoot(GameObject prefab, Transform firePoint, float distance, int damage)
    {
        RaycastHit2D hitInfo = Physics2D.Raycast(firePoint.position, firePoint.right, distance);
        // A RaycastHit2D is true only when a collider was hit. The cast from Vector2 leaves z at
        // 0.
        Spawn(prefab, firePoint.position, hitInfo ? (Vector3)hitInfo.point : firePoint.position + firePoint.right * distance);
        // Only the first collider on the ray is considered; anything behind it is neither reached
        // nor damaged.
        if (hitInfo && hitInfo.transform.GetComponent<EnemyHealth>() != null)
        {
            hitInfo.transform.GetComponent<EnemyHealth>().TakeDamage(damage);
        }
    }

    public void SetTargetPosition(Vector3 targetPosition)
    {
        start = transform.position;
        target = targetPosition;
        flown = 0f;
    }

    private void Update()
    {
        // No target yet, so do not move or count time.
        if (flown < 0f) return;
        flown += Time.deltaTime;
        // Min keeps the last frame from overshooting, so the trail lands exactly on the target
        // before Destroy.
        transform.position = start + (target - start) * System.Math.Min(1f, flown / FlightTime);
        if (flown >= FlightTime) Destroy(gameObject);
    }
}
