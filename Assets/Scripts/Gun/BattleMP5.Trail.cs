using System.Collections;
using UnityEngine;

public partial class BattleMP5
{
    private IEnumerator SpawnTrail(Vector3 point)
    {
        // Spawned at once when StartCoroutine is called; the yield only ends the coroutine a frame
        // later.
        BulletTrail.Spawn(BulletTrailPrefab, firePoint.position, point);
        yield return null;
    }
}
