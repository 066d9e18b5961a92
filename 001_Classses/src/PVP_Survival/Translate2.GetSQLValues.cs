using UnityEngine;

public partial class Translate2
{
    // The '/'-separated texts of one language; kept in PlayerPrefs for the other screens.
    public string GetSQLValues(string code)
    {
        string data = sql.Query("SELECT data FROM localization WHERE code='" + code + "'", 1)[0];
        PlayerPrefs.SetString("localKey", data);
        PlayerPrefs.SetString("langs", code);
        return data;
    }
}
