using System;
using System.IO;
using MySql.Data.MySqlClient;
using UnityEngine;
using Xunit;

// The engine stand-in and the database are one per process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a new game: an empty scene, empty PlayerPrefs and the database's starting data, which it
// leaves behind again.
public abstract class GameTest : IDisposable
{
    protected GameTest()
    {
        // The scene, PlayerPrefs and these static fields outlive a test, so each one clears them
        // before it starts.
        Host.Reset();
        Preferences.health = 0;
        Preferences.SQLResume.TempDmg = Preferences.SQLResume.TempDmgCount = 0;
        Preferences.dt.Rows.Clear();
        gunsscript.time = false;
        Reseed();
    }

    public void Dispose()
    {
        Reseed();
    }

    private static void Reseed()
    {
        string root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "db", "schema.sql"))) root = Path.GetDirectoryName(root);
        using (var connection = new MySqlConnection(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "Properties", "sqlconnect.ini"))))
        {
            connection.Open();
            // Every listed table is emptied before schema.sql runs, so the starting data is loaded
            // into empty tables and is not added on top of a previous test's rows.
            new MySqlCommand("DELETE FROM lang; DELETE FROM lvl; DELETE FROM kinezis; DELETE FROM festrelic; DELETE FROM localization; DELETE FROM accdata;"
                + File.ReadAllText(Path.Combine(root, "db", "schema.sql")), connection).ExecuteNonQuery();
        }
    }

    // An SQL object of the scene, awake.
    protected static SQL NewSQL()
    {
        SQL sql = Scene.Add<SQL>("SQL");
        // One frame lets the new object wake before a test reads it.
        Host.Frame();
        return sql;
    }
}
