using UnityEngine;
using UnityEngine.UI;

public class gunsscript : MonoBehaviour
{
    // A gun upgrade is running.
    public static bool time;

    /// <summary>
    /// Loads Resources/Guns/ plus the current SQL gun name. A missing sprite leaves the image with
    /// null.
    /// </summary>
    public static void changegun(Image gunpic)
    {
        gunpic.sprite = Resources.Load<Sprite>("Guns/" + SQL.GetInstance().gunn);
    }
}
