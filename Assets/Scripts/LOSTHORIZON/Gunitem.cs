/*
 * Shows one gun entry's stored name, level and owner in its text fields and, when its button
 * handler runs, passes those same values to the SQL component and asks it to change gun.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gunitem : MonoBehaviour
{
    public Text gunname;
    public Text gunlvl;
    public Text gunowner;
    public Text btext;
    public string mygunname;
    public string mygunlvl;
    public string mygunowner;
    public string gunname1;
    public string gunlvl1;
    public string gunowner1;
    public SQL sql;
    public Canvas cgcanvas;
    public Canvas survscanvas;
    public Button cgbutton;
    public InGameUI ingameui;

    public void GunChangeButton()
    {
        gunname.text = mygunname;
        gunlvl.text = mygunlvl;
        gunowner.text = mygunowner;

        gunname1 = gunname.text;
        gunlvl1 = gunlvl.text;
        gunowner1 = gunowner.text;

        // The three values must be set on sql before ChangeGun runs, since they are its only input
        // here.
        sql.gunn = gunname1;
        sql.gunl = gunlvl1;
        sql.gunow = gunowner1;
        sql.ChangeGun();
    }
}
