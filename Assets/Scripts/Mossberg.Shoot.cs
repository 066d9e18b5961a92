using UnityEngine;

public partial class Mossberg
{
    private void Shoot()
    {
        ShotSound.Play();
        BulletTrail.Shoot(BulletTrailPrefab, firePoint, distance, damage);
    }

    /// <summary>
    /// Runs at the end of the Wait coroutine, ending the reload lock with a full clip.
    /// </summary>
    private void Reload()
    {
        clip = clipsize;
        reload = false;
    }
}
