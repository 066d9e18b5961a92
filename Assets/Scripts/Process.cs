public static class Process
{
    public static SQL sql
    {
        // Returns the SQL that ran Awake most recently, or null before any has.
        get { return SQL.GetInstance(); }
    }
}
