using UnityEngine;
using UnityEngine.UI;

public partial class Translate3
{
    public Text buildnow;

    // The '/'-separated texts of one language; kept in PlayerPrefs for the other screens.
    public string GetSQLValues(string code)
    {
        string data = sql.Query("SELECT data FROM localization WHERE code='" + code + "'", 1)[0];
        PlayerPrefs.SetString("localKey", data);
        PlayerPrefs.SetString("langs", code);
        return data;
    }
}
