using UnityEngine;

public partial class Makarov
{
    /// <summary>
    /// Plays the shot sound and fires one bullet trail. Ammo and cooldown are handled by the
    /// caller.
    /// </summary>
    private void Shoot()
    {
        ShotSound.Play();
        BulletTrail.Shoot(BulletTrailPrefab, firePoint, distance, damage);
    }

    /// <summary>
    /// Invoked by name after the reload delay, so renaming it stops reloads finishing.
    /// </summary>
    private void Reload()
    {
        clip = clipsize;
        reload = false;
    }
}
