using UnityEngine;
using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.IO;

public class SQL : MonoBehaviour
{
    private string path;
    private string connstring;

    private void Awake()
    {
        path = Path.Combine(Application.streamingAssetsPath, "Properties\\sqlconnect.ini");
        connstring = File.ReadAllText(path);
    }
    public string Request(string table, string field)
    {
        MySqlConnection connection = new MySqlConnection(connstring);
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
        MySqlConnection connection = new MySqlConnection(connstring);
        connection.Open();
        string query = "UPDATE " + table + " SET " + field + "=@data";
        MySqlCommand command = new MySqlCommand(query, connection);
        command.Parameters.AddWithValue("@data", data);
        MySqlDataReader reader = command.ExecuteReader();
        reader.Read();
        connection.Close();
    }
    public void NonQuery(string query)
    {
        MySqlConnection connection = new MySqlConnection(connstring);
        connection.Open();
        MySqlCommand command = new MySqlCommand(query, connection);
        command.ExecuteNonQuery();
        connection.Close();

    }
    public string[] Query(string query, int size)
    {
        string[] outputres = new string[size];
        MySqlConnection connection = new MySqlConnection(connstring);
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
    public string[] MassQuery(string query, int size)
    {
        string[] outputres = new string[size];
        MySqlConnection connection = new MySqlConnection(connstring);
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
