using UnityEngine;

public class BulletTrail : MonoBehaviour
{
    private const float FlightTime = 0.05f;
    private Vector3 start;
    private Vector3 target;
    private float flown = -1f;

    public void SetTargetPosition(Vector3 targetPosition)
    {
        start = transform.position;
        target = targetPosition;
        flown = 0f;
    }

    private void Update()
    {
        if (flown < 0f) return;
        flown += Time.deltaTime;
        transform.position = start + (target - start) * System.Math.Min(1f, flown / FlightTime);
        if (flown >= FlightTime) Destroy(gameObject);
    }
}
