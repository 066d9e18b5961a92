using System.Collections;
using UnityEngine;
using UnityEngine.UI;

// An enemy with a health bar.
public class HpBarEnemy : MonoBehaviour
{
    public int hp;
    public Image bar;
    private int maxhp;

    private void Awake()
    {
        // The inspector value of hp is the full bar, so it must be positive before the first hit.
        maxhp = hp;
    }

    public IEnumerator DecreaseHp(int damage)
    {
        hp -= damage;
        // Example: hp 30 of maxhp 100 gives a fill of 0.3.
        bar.fillAmount = (float)hp / maxhp;
        yield return null;
    }
}
