using System.Collections;
using UnityEngine;

public partial class BattleM16
{
    private IEnumerator SpawnTrail(Vector3 point)
    {
        GameObject trail = Instantiate(BulletTrailPrefab, firePoint.position, Quaternion.identity);
        trail.GetComponent<BulletTrail>().SetTargetPosition(point);
        yield return null;
    }
}
