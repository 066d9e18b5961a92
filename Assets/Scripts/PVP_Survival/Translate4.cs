/*
 * When the object wakes, fills 18 panel labels from the '/'-separated bundle stored in the
 * "localKey" preference. Entries 1 to 18 are assigned by position, and entry 0 is ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class Translate4 : MonoBehaviour
{
	public Text frheader;
    public Text frattack;
    public Text frchange;
    public Text frhome;

    public Text enheader;
    public Text enpay;
    public Text enattack;

    public Text restitle;
    public Text reslost;
    public Text resfound;
    public Text resres1;
    public Text resres2;
    public Text reshome;

    public Text chheader1;
    public Text chheader2;
    public Text chheader3;
    public Text chyes;
    public Text chno;

    public SQL sql;

    public string lang;
    public string[] langdata;

    void Awake()
    {
        // No fallback is given, so an unsaved key yields "" and the split has one entry.
        // langdata[1] then throws, as it does for any bundle with fewer than 19 parts.
        lang = PlayerPrefs.GetString("localKey");
        langdata = lang.Split('/');

        frheader.text = langdata[1];
        frattack.text = langdata[2];
        frchange.text = langdata[3];
        frhome.text = langdata[4];

        enheader.text = langdata[5];
        enpay.text = langdata[6];
        enattack.text = langdata[7];

        restitle.text = langdata[8];
        reslost.text = langdata[9];
        resfound.text = langdata[10];
        resres1.text = langdata[11];
        resres2.text = langdata[12];
        reshome.text = langdata[13];

        chheader1.text = langdata[14];
        chheader2.text = langdata[15];
        chheader3.text = langdata[16];
        chyes.text = langdata[17];
        chno.text = langdata[18];
    }
}
