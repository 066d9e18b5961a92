using System.Collections;
using UnityEngine;

public partial class BattleRemington
{
    private IEnumerator SpawnTrail(Vector3 point)
    {
        GameObject trail = Instantiate(BulletTrailPrefab, firePoint.position, Quaternion.identity);
        trail.GetComponent<BulletTrail>().SetTargetPosition(point);
        yield return null;
    }
}
