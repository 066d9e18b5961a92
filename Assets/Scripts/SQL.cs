/*
 * Wraps a MySQL database whose connection string is read from a streaming-assets file in Awake,
 * and keeps the latest awakened instance in a static field for GetInstance. Account values go
 * through an AccountData object; CheckGun copies them into UI texts and fields that CheckGunCost,
 * SetGun and ChangeGun later read or write. The Request, UpdateDB, NonQuery and Query helpers each
 * open a fresh connection per call and read at most one row. Language and level choices reach
 * other screens through PlayerPrefs.
 */
using UnityEngine;
using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.IO;
using System.Collections;
using UnityEngine.UI;

public class SQL : MonoBehaviour
{
    private string path;
    private string connstring;
    private static SQL instance;

    public bool isLoggedIn;
    public AccountData sqlc;
    public string gunn, gunl, gunow, guninventory, resources, guntime;
    public int needWood, needStone, needReso;
    public Text bank, wood, stone, gunlog;

    private void Awake()
    {
        path = Path.Combine(Application.streamingAssetsPath, "Properties/sqlconnect.ini");
        connstring = File.ReadAllText(path);
        instance = this;
        sqlc = new AccountData(connstring);
        // Logged in means a cfgs value exists in the account data.
        isLoggedIn = sqlc.LoadAccData("cfgs") != null;
    }

    public static SQL GetInstance()
    {
        return instance;
    }

    public IEnumerator Names()
    {
        // Stores 1 when the lang table's locale is ru and 0 for any other value; the coroutine
        // then yields one frame.
        PlayerPrefs.SetInt("language", Request("lang", "locale") == "ru" ? 1 : 0);
        yield return null;
    }

    // The '/'-separated texts of one language; kept in PlayerPrefs for the other screens.
    public string GetSQLValues(string code)
    {
        string data = Query("SELECT data FROM localization WHERE code='" + code + "'", 1)[0];
        PlayerPrefs.SetString("localKey", data);
        PlayerPrefs.SetString("langs", code);
        return data;
    }

    public string getNextLevel()
    {
        // Builds a scene name from the saved map and level: map 1 with level 3 gives Forest3, map
        // 2 gives Epic3, and any other map, including the unset 0, gives Ska3.
        switch (PlayerPrefs.GetInt("currentMap"))
        {
            case 1:
                return "Forest" + PlayerPrefs.GetInt("level");
            case 2:
                return "Epic" + PlayerPrefs.GetInt("level");
            default:
                return "Ska" + PlayerPrefs.GetInt("level");
        }
    }

    public void CheckGun()
    {
        guninventory = (string)sqlc.LoadAccData("cfgs");
        bank.text = (string)sqlc.LoadAccData("bank");
        wood.text = (string)sqlc.LoadAccData("wood");
        stone.text = (string)sqlc.LoadAccData("stone");
        gunlog.text = (string)sqlc.LoadAccData("gunlog");
        resources = (string)sqlc.LoadAccData("resources");
        guntime = (string)sqlc.LoadAccData("guntime");
    }

    public void CheckGunCost()
    {
        // Reads the counts from the label texts, so CheckGun must fill them first; the costs are
        // only compared and nothing is deducted here.
        if (int.Parse(wood.text) >= needWood && int.Parse(stone.text) >= needStone)
        {
            guntime = gunn;
            sqlc.SaveAccData("guntime", guntime);
        }
    }

    public void SetGun(string name, string lvl)
    {
        string[] guns = ((string)sqlc.LoadAccData("cfgs")).Split(',');
        string[] lvls = ((string)sqlc.LoadAccData("gunsquality")).Split(',');
        // Guns and qualities are parallel comma lists: with cfgs a,b,c and gunsquality 1,2,3,
        // SetGun("b","5") saves 1,5,3. An unknown name or a shorter quality list saves nothing.
        int i = System.Array.IndexOf(guns, name);
        if (i >= 0 && i < lvls.Length)
        {
            lvls[i] = lvl;
            sqlc.SaveAccData("gunsquality", string.Join(",", lvls));
        }
    }

    public void ChangeGun()
    {
        sqlc.SaveAccData("gun", gunn + "," + gunl + "," + gunow);
    }
    public string Request(string table, string field)
    {
        using MySqlConnection connection = new MySqlConnection(connstring);
        connection.Open();
        string query = "SELECT " + field + " FROM " + table;
        MySqlCommand command = new MySqlCommand(query, connection);
        MySqlDataReader reader = command.ExecuteReader();
        reader.Read();
        string outputres = reader[0].ToString();
        connection.Close();
        return outputres;

    }
    public void UpdateDB(string table, string field, string data)
    {
        using MySqlConnection connection = new MySqlConnection(connstring);
        connection.Open();
        // The value goes in as a parameter while table and field are joined into the text, and
        // with no WHERE clause the field changes on every row.
        string query = "UPDATE " + table + " SET " + field + "=@data";
        MySqlCommand command = new MySqlCommand(query, connection);
        command.Parameters.AddWithValue("@data", data);
        MySqlDataReader reader = command.ExecuteReader();
        reader.Read();
        connection.Close();
    }
    public void NonQuery(string query)
    {
        using MySqlConnection connection = new MySqlConnection(connstring);
        connection.Open();
        MySqlCommand command = new MySqlCommand(query, connection);
        command.ExecuteNonQuery();
        connection.Close();

    }
    public string[] Query(string query, int size)
    {
        string[] outputres = new string[size];
        using MySqlConnection connection = new MySqlConnection(connstring);
        connection.Open();
        MySqlCommand command = new MySqlCommand(query, connection);
        MySqlDataReader reader = command.ExecuteReader();
        // Only the first row is read, and its columns 0 to size-1 are returned; MassQuery does the
        // same.
        reader.Read();
        for (int i = 0; i < outputres.Length; i++)
        {
            outputres[i] = reader.GetString(i);
        }
        connection.Close();
        return outputres;
    }
    public string[] MassQuery(string query, int size)
    {
        string[] outputres = new string[size];
        using MySqlConnection connection = new MySqlConnection(connstring);
        connection.Open();
        MySqlCommand command = new MySqlCommand(query, connection);
        MySqlDataReader reader = command.ExecuteReader();
        reader.Read();
        for (int i = 0; i < outputres.Length; i++)
        {
            outputres[i] = reader.GetString(i);
        }
        connection.Close();
        return outputres;
    }
}
