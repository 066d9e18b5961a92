/*
 * Localizes the main menu's labels from a CSV file in streaming assets, taking the language from
 * the lang table's locale in Start or from ChangeLang. RuLang and EnLang read the same three rows
 * of the file, general, help and billing texts, and differ only in the column offset, 1 for
 * Russian and 2 for English. They copy entries into the Text fields, then HelpTexts fills the
 * public help title and content strings. The loaded rows stay in public arrays for other code to
 * read.
 */
using System.IO;
using UnityEngine.UI;
using UnityEngine;
using System.Linq;

public class Translate1 : MonoBehaviour
{
    public Text main;
    public Text play;
    public Text settings;
    public Text help;
    public Text leader;
    public Text quit;
    public Text setthead;
    public Text sounds;
    public Text music;
    public Text son;
    public Text soff;
    public Text mon;
    public Text moff;
    public Text reset;
    public Text quittext;
    public Text leaderhead;
    public Text achs;
    public Text @global;
    public Text leaderinfo;
    public Text musheader;
    public Text forest;
    public Text epic;
    public Text ska;
    public Text resetask;
    public Text resetok;

    public Text billbutton;
    public Text billtitle;
    public Text noadsbutton;
    public Text d1button;
    public Text d2button;
    public Text d3button;
    public Text noadstitle;
    public Text d1title;
    public Text d2title;
    public Text d3title;
    public Text noadscost;
    public Text d1cost;
    public Text d2cost;
    public Text d3cost;
    public Text sold;
    public Text restore;

    public Text feedtext;
    public Text feednottext;
    public Text feednevertext;
    public Text feedyestext;

    public Text leveltext;
    public Text levelhelp;

    public Text privacytext;

    /// <summary>
    /// Must be assigned: Start reads the locale through it before any text is set.
    /// </summary>
    public SQL sql;
    private string lang;
    /// <summary>
    /// The whole row 0 of the CSV with both languages interleaved, replaced on each language load.
    /// </summary>
    public string[] langdata;
    public string[] helpdata;
    public string[] billingdata;

    /// <summary>
    /// HelpTexts sets this to 2 on every language load.
    /// </summary>
    public int maxpage;
    public string title1, title2, title3, title4, title5, title6, title7, title8, title9, title10, title11, title12, title13, title14;
    public string content1, content2, content3, content4, content5, content6, content7, content8, content9, content10, content11, content12, content13;

    /// <summary>
    /// The header only groups the following fields in the inspector and does not affect loading.
    /// </summary>
    [Header("GDPR")]
    public Text gdprText1;
    public Text gdprText2;
    public Text gdprTitle;
    public Text gdprButton;

    public Text toggleCOPPA;
    public Text toggleGDPR;

    void Start()
    {
        // Request opens its own connection, so the query runs synchronously inside Start.
        lang = sql.Request("lang", "locale");
        // A locale other than ru or en leaves every label at its scene value.
        switch (lang)
        {
            case "ru":
                RuLang();
                break;
            case "en":
                EnLang();
                break;
        }

    }

    // The help pages' texts from the Help row, in the language of the given column.
    private void HelpTexts(int column)
    {
        // Entries come in pairs per text: entry k is at k*2+column, so title3 in English reads
        // index 6. Titles are entries 0 to 13 and contents 14 to 26, so the help row needs at
        // least 55 cells for English and 54 for Russian.
        maxpage = 2;
        title1 = helpdata[0 * 2 + column];
        title2 = helpdata[1 * 2 + column];
        title3 = helpdata[2 * 2 + column];
        title4 = helpdata[3 * 2 + column];
        title5 = helpdata[4 * 2 + column];
        title6 = helpdata[5 * 2 + column];
        title7 = helpdata[6 * 2 + column];
        title8 = helpdata[7 * 2 + column];
        title9 = helpdata[8 * 2 + column];
        title10 = helpdata[9 * 2 + column];
        title11 = helpdata[10 * 2 + column];
        title12 = helpdata[11 * 2 + column];
        title13 = helpdata[12 * 2 + column];
        title14 = helpdata[13 * 2 + column];
        content1 = helpdata[14 * 2 + column];
        content2 = helpdata[15 * 2 + column];
        content3 = helpdata[16 * 2 + column];
        content4 = helpdata[17 * 2 + column];
        content5 = helpdata[18 * 2 + column];
        content6 = helpdata[19 * 2 + column];
        content7 = helpdata[20 * 2 + column];
        content8 = helpdata[21 * 2 + column];
        content9 = helpdata[22 * 2 + column];
        content10 = helpdata[23 * 2 + column];
        content11 = helpdata[24 * 2 + column];
        content12 = helpdata[25 * 2 + column];
        content13 = helpdata[26 * 2 + column];
    }

    public void ChangeLang(string locale)
    {
        // Same dispatch as Start, for callers that switch language at runtime; unknown codes do
        // nothing.
        switch (locale)
        {
            case "ru":
                RuLang();
                break;
            case "en":
                EnLang();
                break;
        }
    }

    public void RuLang()
    {
        UnityEngine.Debug.Log("Load RU Locale");
        UnityEngine.Debug.Log("Load RU Local");
        // The file path is the same for both languages; only the column offset differs.
        string path = Path.Combine(Application.streamingAssetsPath, "Data/Additional/Localization.csv");

        if (File.Exists(path))
        {
            // The file is parsed anew on every language change, and rows 0, 6 and 8 hold the
            // general, help and billing texts.
            var data = CSVReader.Read(path);
            // ToArray builds new arrays, so each load replaces the previous arrays rather than
            // changing them.
            langdata = data[0].ToArray();
            helpdata = data[6].ToArray();
            billingdata = data[8].ToArray();

            // Russian texts sit at odd indices: entry 0 at 1, entry 3 for settings at 7. Entries
            // 2, 7 and 13 are not read by this method.
            main.text = langdata[0 * 2 + 1];
            play.text = langdata[1 * 2 + 1];
            settings.text = langdata[3 * 2 + 1];
            help.text = langdata[4 * 2 + 1];
            leader.text = langdata[5 * 2 + 1];
            quit.text = langdata[6 * 2 + 1];

            setthead.text = langdata[8 * 2 + 1];
            sounds.text = langdata[9 * 2 + 1];
            music.text = langdata[10 * 2 + 1];
            son.text = langdata[11 * 2 + 1];
            soff.text = langdata[12 * 2 + 1];
            mon.text = langdata[14 * 2 + 1];
            moff.text = langdata[15 * 2 + 1];
            reset.text = langdata[16 * 2 + 1];
            quittext.text = langdata[17 * 2 + 1];

            leaderhead.text = langdata[18 * 2 + 1];
            achs.text = langdata[19 * 2 + 1];
            @global.text = langdata[20 * 2 + 1];
            leaderinfo.text = langdata[21 * 2 + 1];

            musheader.text = langdata[22 * 2 + 1];
            forest.text = langdata[23 * 2 + 1];
            epic.text = langdata[24 * 2 + 1];
            ska.text = langdata[25 * 2 + 1];
            resetask.text = langdata[26 * 2 + 1];
            resetok.text = langdata[27 * 2 + 1];

            // Billing entry 1 goes to the button and entry 0 to the title; the row needs at least
            // 32 cells, since entry 15 reads index 31.
            billbutton.text = billingdata[1 * 2 + 1];
            billtitle.text = billingdata[0 * 2 + 1];
            noadsbutton.text = billingdata[2 * 2 + 1];
            d1button.text = billingdata[3 * 2 + 1];
            d2button.text = billingdata[4 * 2 + 1];
            d3button.text = billingdata[5 * 2 + 1];
            noadstitle.text = billingdata[6 * 2 + 1];
            d1title.text = billingdata[7 * 2 + 1];
            d2title.text = billingdata[8 * 2 + 1];
            d3title.text = billingdata[9 * 2 + 1];
            noadscost.text = billingdata[10 * 2 + 1];
            d1cost.text = billingdata[11 * 2 + 1];
            d2cost.text = billingdata[12 * 2 + 1];
            d3cost.text = billingdata[13 * 2 + 1];
            sold.text = billingdata[14 * 2 + 1];
            restore.text = billingdata[15 * 2 + 1];

            // General entries resume at 28, after the reset texts ended at 27.
            feedtext.text = langdata[28 * 2 + 1];
            feednottext.text = langdata[29 * 2 + 1];
            feednevertext.text = langdata[30 * 2 + 1];
            feedyestext.text = langdata[31 * 2 + 1];

            gdprText1.text = langdata[32 * 2 + 1];
            gdprText2.text = langdata[33 * 2 + 1];
            gdprTitle.text = langdata[34 * 2 + 1];
            gdprButton.text = langdata[35 * 2 + 1];

            leveltext.text = langdata[36 * 2 + 1];
            levelhelp.text = langdata[37 * 2 + 1];

            // The highest entry read is 40, at index 81, so row 0 needs at least 82 cells for
            // Russian.
            privacytext.text = langdata[38 * 2 + 1];

            toggleCOPPA.text = langdata[39 * 2 + 1];
            toggleGDPR.text = langdata[40 * 2 + 1];

            // Help strings are filled last, from the Russian column.
            HelpTexts(1);
        }
        else
        {
            // A missing file only logs; labels and arrays keep their previous values.
            UnityEngine.Debug.Log("Никакой пизды не найдено");
        }
    }
    public void EnLang()
    {
        UnityEngine.Debug.Log("Load EN Locale");
        string path = Path.Combine(Application.streamingAssetsPath, "Data/Additional/Localization.csv");
        if (File.Exists(path))
        {
            var data = CSVReader.Read(path);
            langdata = data[0].ToArray();
            helpdata = data[6].ToArray();
            billingdata = data[8].ToArray();

            // English texts use the even index one above the Russian one: entry 0 at 2, entry 3 at
            // 8.
            main.text = langdata[0 * 2 + 2];
            play.text = langdata[1 * 2 + 2];
            settings.text = langdata[3 * 2 + 2];
            help.text = langdata[4 * 2 + 2];
            leader.text = langdata[5 * 2 + 2];
            quit.text = langdata[6 * 2 + 2];

            setthead.text = langdata[8 * 2 + 2];
            sounds.text = langdata[9 * 2 + 2];
            music.text = langdata[10 * 2 + 2];
            son.text = langdata[11 * 2 + 2];
            soff.text = langdata[12 * 2 + 2];
            mon.text = langdata[14 * 2 + 2];
            moff.text = langdata[15 * 2 + 2];
            reset.text = langdata[16 * 2 + 2];
            quittext.text = langdata[17 * 2 + 2];

            leaderhead.text = langdata[18 * 2 + 2];
            achs.text = langdata[19 * 2 + 2];
            @global.text = langdata[20 * 2 + 2];
            leaderinfo.text = langdata[21 * 2 + 2];

            musheader.text = langdata[22 * 2 + 2];
            forest.text = langdata[23 * 2 + 2];
            epic.text = langdata[24 * 2 + 2];
            ska.text = langdata[25 * 2 + 2];
            resetask.text = langdata[26 * 2 + 2];
            resetok.text = langdata[27 * 2 + 2];

            // For English the billing row needs at least 33 cells, since entry 15 reads index 32.
            billbutton.text = billingdata[1 * 2 + 2];
            billtitle.text = billingdata[0 * 2 + 2];
            noadsbutton.text = billingdata[2 * 2 + 2];
            d1button.text = billingdata[3 * 2 + 2];
            d2button.text = billingdata[4 * 2 + 2];
            d3button.text = billingdata[5 * 2 + 2];
            noadstitle.text = billingdata[6 * 2 + 2];
            d1title.text = billingdata[7 * 2 + 2];
            d2title.text = billingdata[8 * 2 + 2];
            d3title.text = billingdata[9 * 2 + 2];
            noadscost.text = billingdata[10 * 2 + 2];
            d1cost.text = billingdata[11 * 2 + 2];
            d2cost.text = billingdata[12 * 2 + 2];
            d3cost.text = billingdata[13 * 2 + 2];
            sold.text = billingdata[14 * 2 + 2];
            restore.text = billingdata[15 * 2 + 2];

            feedtext.text = langdata[28 * 2 + 2];
            feednottext.text = langdata[29 * 2 + 2];
            feednevertext.text = langdata[30 * 2 + 2];
            feedyestext.text = langdata[31 * 2 + 2];

            gdprText1.text = langdata[32 * 2 + 2];
            gdprText2.text = langdata[33 * 2 + 2];
            gdprTitle.text = langdata[34 * 2 + 2];
            gdprButton.text = langdata[35 * 2 + 2];

            leveltext.text = langdata[36 * 2 + 2];
            levelhelp.text = langdata[37 * 2 + 2];

            privacytext.text = langdata[38 * 2 + 2];

            // Entry 40 reads index 82, so row 0 needs at least 83 cells in English.
            toggleCOPPA.text = langdata[39 * 2 + 2];
            toggleGDPR.text = langdata[40 * 2 + 2];

            // Help strings come from the English column.
            HelpTexts(2);
        }
        else
        {
            // As in RuLang, a missing file changes nothing but the log.
            UnityEngine.Debug.Log("Никакой пизды не найдено");
        }

    }
}
