using UnityEngine.UI;

public partial class Translate3
{
    public Text buildnow;

    /// <summary>
    /// Through SQL this also stores the texts and the code in PlayerPrefs.
    /// </summary>
    public string GetSQLValues(string code)
    {
        return sql.GetSQLValues(code);
    }
}
