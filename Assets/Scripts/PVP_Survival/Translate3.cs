/*
 * Fills 48 Text labels with localized strings, from a day counter through pause and game-over
 * texts. Awake chooses a '/'-separated text bundle: by device language when no "langs" preference
 * is saved, otherwise from the stored "localKey" string. ChangeLang always reloads from
 * "localKey". Both methods split the bundle and copy entries 1 to 48 into the fields by fixed
 * position, so the field order here must match the bundle's order.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Translate3 : MonoBehaviour
{
	public Text days;

	public Text info;
	public Text skip;

	/// <summary>
	/// These are twelve name/info pairs. Pair n has its name at bundle index 2n+3 and its info at
	/// 2n+4; for example, build3 uses 9 and build3info uses 10.
	/// </summary>
	public Text buildheader,
    build1, build1info,
    build2, build2info,
    build3, build3info,
    build4, build4info,
    build5, build5info,
    build6, build6info,
    build7, build7info,
    build8, build8info,
    build9, build9info,
    build10, build10info,
    build11, build11info,
    build12, build12info;

    public Text survtitle;

    public Text changetitle;
    public Text changebutton;
    public Text changeheader1;
    public Text changeheader2;
    public Text gunstitle;
    public Text gunscost;
    public Text gunsbutton;
    public Text choosegun;

    public Text pausetitle;
    public Text resume;
    public Text mainmenu;
    public Text quitbutton;
    public Text quitinfo;

    public Text newsurvtitle;
    public Text gotitle;
    public Text highscore;
    public Text goinfo;
    public Text goshare;
    public Text gomm;
    

	public SQL sql;

	/// <summary>
	/// This holds the raw bundle last loaded. It is public, so it shows in the Inspector, but the
	/// next Awake or ChangeLang overwrites any value set there.
	/// </summary>
	public string lang;
    public string[] langdata;

    private void Awake()
    {
        // A missing or empty "langs" preference reads as "", which selects the device-language
        // path. Otherwise the bundle comes from the separate "localKey" preference.
        if (PlayerPrefs.GetString("langs") == "")
        {
            // Languages without a branch fall back to the English bundle.
            if (Application.systemLanguage == SystemLanguage.English) lang = GetSQLValues("en");
            else if (Application.systemLanguage == SystemLanguage.Russian) lang = GetSQLValues("ru");
            else if (Application.systemLanguage == SystemLanguage.Italian) lang = GetSQLValues("it");
            else if (Application.systemLanguage == SystemLanguage.French) lang = GetSQLValues("fr");
            else if (Application.systemLanguage == SystemLanguage.Spanish) lang = GetSQLValues("es");
            else if (Application.systemLanguage == SystemLanguage.German) lang = GetSQLValues("de");
            else if (Application.systemLanguage == SystemLanguage.Norwegian) lang = GetSQLValues("no");
            else if (Application.systemLanguage == SystemLanguage.Swedish) lang = GetSQLValues("sv");
            else if (Application.systemLanguage == SystemLanguage.Portuguese) lang = GetSQLValues("pt");
            else if (Application.systemLanguage == SystemLanguage.Catalan) lang = GetSQLValues("bn");
            else if (Application.systemLanguage == SystemLanguage.Dutch) lang = GetSQLValues("nl");
            else if (Application.systemLanguage == SystemLanguage.Polish) lang = GetSQLValues("pl");
            else if (Application.systemLanguage == SystemLanguage.Romanian) lang = GetSQLValues("ro");
            else if (Application.systemLanguage == SystemLanguage.Finnish) lang = GetSQLValues("fi");
            else if (Application.systemLanguage == SystemLanguage.Hungarian) lang = GetSQLValues("hu");
            else if (Application.systemLanguage == SystemLanguage.Greek) lang = GetSQLValues("el");
            else if (Application.systemLanguage == SystemLanguage.Turkish) lang = GetSQLValues("tr");
            else if (Application.systemLanguage == SystemLanguage.Czech) lang = GetSQLValues("cs");
            else lang = GetSQLValues("en");
        }
        else
        {
            // If "localKey" was never saved, this yields "". Splitting that gives a single empty
            // entry, so langdata[1] below throws IndexOutOfRangeException.
            lang = PlayerPrefs.GetString("localKey");
        }
        // Indices run up to 48, so the bundle needs at least 49 parts; entry 0 is not displayed.
        langdata = lang.Split('/');

        days.text = langdata[1];
        info.text = langdata[2];
        skip.text = langdata[3];

        // Indices 4 to 28 hold the header, then name and info text alternating for the twelve
        // pairs.
        buildheader.text = langdata[4];
        build1.text = langdata[5];
        build1info.text = langdata[6];
        build2.text = langdata[7];
        build2info.text = langdata[8];
        build3.text = langdata[9];
        build3info.text = langdata[10];
        build4.text = langdata[11];
        build4info.text = langdata[12];
        build5.text = langdata[13];
        build5info.text = langdata[14];
        build6.text = langdata[15];
        build6info.text = langdata[16];
        build7.text = langdata[17];
        build7info.text = langdata[18];
        build8.text = langdata[19];
        build8info.text = langdata[20];
        build9.text = langdata[21];
        build9info.text = langdata[22];
        build10.text = langdata[23];
        build10info.text = langdata[24];
        build11.text = langdata[25];
        build11info.text = langdata[26];
        build12.text = langdata[27];
        build12info.text = langdata[28];

        // Indices 29 to 37 go to the survival title and the change/guns labels, 38 to 42 to the
        // pause labels, and 43 to 48 to the game-over labels.
        survtitle.text = langdata[29];
        changetitle.text = langdata[30];
        changebutton.text = langdata[31];
        changeheader1.text = langdata[32];
        changeheader2.text = langdata[33];
        gunstitle.text = langdata[34];
        gunscost.text = langdata[35];
        gunsbutton.text = langdata[36];
        choosegun.text = langdata[37];

        pausetitle.text = langdata[38];
        resume.text = langdata[39];
        mainmenu.text = langdata[40];
        quitbutton.text = langdata[41];
        quitinfo.text = langdata[42];

        newsurvtitle.text = langdata[43];
        gotitle.text = langdata[44];
        highscore.text = langdata[45];
        goinfo.text = langdata[46];
        goshare.text = langdata[47];
        gomm.text = langdata[48];
    }

    /// <summary>
    /// Re-reads "localKey" without a fallback and reassigns the same 48 labels as Awake. The stored
    /// string must already hold the new language's full bundle, and any index change must be made
    /// in both methods.
    /// </summary>
    public void ChangeLang() {

    lang = PlayerPrefs.GetString("localKey");
    langdata = lang.Split('/');

    // This follows the same index layout as Awake: 1 to 3 go to the day, info and skip labels.
    days.text = langdata[1];
    info.text = langdata[2];
    skip.text = langdata[3];

    buildheader.text = langdata[4];
    build1.text = langdata[5];
    build1info.text = langdata[6];
    build2.text = langdata[7];
    build2info.text = langdata[8];
    build3.text = langdata[9];
    build3info.text = langdata[10];
    build4.text = langdata[11];
    build4info.text = langdata[12];
    build5.text = langdata[13];
    build5info.text = langdata[14];
    build6.text = langdata[15];
    build6info.text = langdata[16];
    build7.text = langdata[17];
    build7info.text = langdata[18];
    build8.text = langdata[19];
    build8info.text = langdata[20];
    build9.text = langdata[21];
    build9info.text = langdata[22];
    build10.text = langdata[23];
    build10info.text = langdata[24];
    build11.text = langdata[25];
    build11info.text = langdata[26];
    build12.text = langdata[27];
    build12info.text = langdata[28];

    survtitle.text = langdata[29];
    changetitle.text = langdata[30];
    changebutton.text = langdata[31];
    changeheader1.text = langdata[32];
    changeheader2.text = langdata[33];
    gunstitle.text = langdata[34];
    gunscost.text = langdata[35];
    gunsbutton.text = langdata[36];
    choosegun.text = langdata[37];

    pausetitle.text = langdata[38];
    resume.text = langdata[39];
    mainmenu.text = langdata[40];
    quitbutton.text = langdata[41];
    quitinfo.text = langdata[42];

    newsurvtitle.text = langdata[43];
    gotitle.text = langdata[44];
    highscore.text = langdata[45];
    goinfo.text = langdata[46];
    goshare.text = langdata[47];
    gomm.text = langdata[48];
    }
}
