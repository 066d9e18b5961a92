using System.Collections;
using UnityEngine;

public partial class MP5
{
    private void SpawnTrail(Vector2 point)
    {
        BulletTrail.Spawn(this.BulletTrailPrefab, this.firePoint.position, point);
    }

    private IEnumerator Wait()
    {
        // A call made during a reload exits at once, so the clip resets only once per wait.
        if (this.reload)
        {
            yield break;
        }
        this.reload = true;
        yield return new WaitForSeconds(0.5f);
        this.clip = 0;
        this.reload = false;
    }
}
