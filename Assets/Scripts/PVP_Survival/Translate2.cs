/*
 * Fills five UI labels with localized strings when the object starts, and again on demand. Start
 * picks a text bundle by the device language, while ChangeLang reads it from the stored "localKey"
 * preference. Both split the bundle on '/' and assign entries 1 to 5 by position, so entry 0 is
 * never shown.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class Translate2 : MonoBehaviour
{
    public Text title;
    public Text wtitle;
    public Text wtext;
    public Text nametext;  
    public Text inputtext;
    public Text randbutt;
    public SQL sql;

    private string lang;
    private String[] langdata = {"EN", "RU", "IT", "FR", "ES", "DE", "NO", "SV", "PT", "BN", "NL", "PL", "RO", "FI", "HU", "EL", "TR", "CS"};

    private void Start()
    {
        // Unlisted system languages fall through to the English bundle.
        if(Application.systemLanguage == SystemLanguage.English) lang = GetSQLValues("en");
        else if(Application.systemLanguage == SystemLanguage.Russian) lang = GetSQLValues("ru");
        else if(Application.systemLanguage == SystemLanguage.Italian) lang = GetSQLValues("it");
        else if(Application.systemLanguage == SystemLanguage.French) lang = GetSQLValues("fr");
        else if(Application.systemLanguage == SystemLanguage.Spanish) lang = GetSQLValues("es");
        else if(Application.systemLanguage == SystemLanguage.German) lang = GetSQLValues("de");
        else if(Application.systemLanguage == SystemLanguage.Norwegian) lang = GetSQLValues("no");
        else if(Application.systemLanguage == SystemLanguage.Swedish) lang = GetSQLValues("sv");
        else if(Application.systemLanguage == SystemLanguage.Portuguese) lang = GetSQLValues("pt");
        else if(Application.systemLanguage == SystemLanguage.Catalan) lang = GetSQLValues("bn");
        else if(Application.systemLanguage == SystemLanguage.Dutch) lang = GetSQLValues("nl");
        else if(Application.systemLanguage == SystemLanguage.Polish) lang = GetSQLValues("pl");
        else if(Application.systemLanguage == SystemLanguage.Romanian) lang = GetSQLValues("ro");
        else if(Application.systemLanguage == SystemLanguage.Finnish) lang = GetSQLValues("fi");
        else if(Application.systemLanguage == SystemLanguage.Hungarian) lang = GetSQLValues("hu");
        else if(Application.systemLanguage == SystemLanguage.Greek) lang = GetSQLValues("el");
        else if(Application.systemLanguage == SystemLanguage.Turkish) lang = GetSQLValues("tr");
        else if(Application.systemLanguage == SystemLanguage.Czech) lang = GetSQLValues("cs");
        else lang = GetSQLValues("en");
        // The bundle needs at least six '/'-separated parts; with fewer, the indexing below throws
        // IndexOutOfRangeException. For example, "x/Play/Warn/Text/Name/Random" puts "Play" in
        // title and "Random" in randbutt.
        langdata = lang.Split('/');

        title.text = langdata[1];
        wtitle.text = langdata[2];
        wtext.text = langdata[3];
        inputtext.text = langdata[4];
        randbutt.text = langdata[5];
    }

    /// <summary>
    /// PlayerPrefs.GetString returns the saved "localKey" string if one exists and uses locale only
    /// as the fallback. So locale must itself be a full '/'-separated bundle, not a language code.
    /// </summary>
    public void ChangeLang(string locale){
        lang = PlayerPrefs.GetString("localKey", locale);
        langdata = lang.Split('/');

        title.text = langdata[1];
        wtitle.text = langdata[2];
        wtext.text = langdata[3];
        inputtext.text = langdata[4];
        randbutt.text = langdata[5];
    }
}
