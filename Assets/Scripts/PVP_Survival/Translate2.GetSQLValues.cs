public partial class Translate2
{
    /// <summary>
    /// Returns whatever sql gives for the language code passed in.
    /// </summary>
    public string GetSQLValues(string code)
    {
        return sql.GetSQLValues(code);
    }
}
