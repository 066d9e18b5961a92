/*
 * Exercises SQL from NewSQL: a locale read, update and re-read, then a raw update seen through
 * Query.
 */
using Xunit;

public class SqlTests : GameTest
{
    [Fact]
    public void RequestUpdateNonQueryQueryAndMassQueryReachTheDatabase()
    {
        SQL sql = NewSQL();
        Assert.Equal("en", sql.Request("lang", "locale"));
        sql.UpdateDB("lang", "locale", "ru");
        Assert.Equal("ru", sql.Request("lang", "locale"));
        sql.NonQuery("UPDATE lvl SET slvl='4'");
        // With a count of 2, the two selected columns come back in order, so slvl shows NonQuery's
        // '4'.
        Assert.Equal(new[] { "4", "1" }, sql.Query("SELECT slvl, saUSoMod FROM lvl", 2));
        Assert.Equal(new[] { "en", "1" }, sql.MassQuery("SELECT code, clvl FROM localization, kinezis WHERE code='en'", 2));
    }
}
