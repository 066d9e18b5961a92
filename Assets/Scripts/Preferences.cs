using System.Data;

public static class Preferences
{
    // The full health of the enemies on the field.
    public static int health;

    public static DataTable dt;

    public static class SQLResume
    {
        public static int TempDmg;
        public static int TempDmgCount;
    }

    static Preferences()
    {
        dt = new DataTable();
        // Every column stores string arrays, not single strings.
        foreach (string column in new[] { "names", "days", "heads", "kills", "dies", "scores" })
            dt.Columns.Add(column, typeof(string[]));
    }
}
