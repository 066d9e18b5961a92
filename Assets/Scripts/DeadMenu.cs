/*
 * Unity component holding a death notice's Text and Image fields, with public SurvDead and SurvOK
 * methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeadMenu : MonoBehaviour
{
    public void SurvDead(string name, string id, string info, string title)
    {
    }

    public void SurvOK()
    {
    }

    public Text deadname;

    public Text deadinfo;

    public Text deadtitle;

    public Image deadpic;
}
