using UnityEngine;

public partial class Mossberg
{
    private void Shoot()
    {
        ShotSound.Play();
        RaycastHit2D hitInfo = Physics2D.Raycast(firePoint.position, firePoint.right, distance);
        Vector3 end = hitInfo ? (Vector3)hitInfo.point : firePoint.position + firePoint.right * distance;
        GameObject trail = Instantiate(BulletTrailPrefab, firePoint.position, Quaternion.identity);
        trail.GetComponent<BulletTrail>().SetTargetPosition(end);
        if (hitInfo && hitInfo.transform.GetComponent<EnemyHealth>() != null)
        {
            hitInfo.transform.GetComponent<EnemyHealth>().TakeDamage(damage);
        }
    }

    private void Reload()
    {
        clip = clipsize;
        reload = false;
    }
}
