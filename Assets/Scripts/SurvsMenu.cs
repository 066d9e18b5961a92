/*
 * Holds the survivor panel's UI references; ChangeGun just shows the gun-change canvas and logs a
 * message.
 */
using UnityEngine;
using UnityEngine.UI;
public class SurvsMenu : MonoBehaviour
{
    public Image headicon;
    public Text survname;
    public Text gun;
    public Text gunlvl;
    public Text btext;
    public Canvas cgcanvas;
    public ChangeGun cgun;


    public void ChangeGun()
    {
        cgcanvas.gameObject.SetActive(true);
        UnityEngine.Debug.Log("Not Implemented");
    }
}
