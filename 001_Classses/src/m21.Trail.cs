using System.Collections;
using UnityEngine;

public partial class M21
{
    private void SpawnTrail(Vector2 point)
    {
        GameObject trail = Instantiate(this.BulletTrailPrefab, this.firePoint.position, Quaternion.identity);
        trail.GetComponent<BulletTrail>().SetTargetPosition(point);
    }

    private IEnumerator Wait()
    {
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
