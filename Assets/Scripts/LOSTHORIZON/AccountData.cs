using System;
using MySql.Data.MySqlClient;

// The signed-in account's data: named values in the table accdata(name, data).
public class AccountData
{
    private readonly string connstring;

    public AccountData(string connstring)
    {
        this.connstring = connstring;
    }

    /// <summary>
    /// Returns the stored text, or null when no row matches or data is NULL. Each call opens its
    /// own connection.
    /// </summary>
    public object LoadAccData(string name)
    {
        using (MySqlConnection connection = new MySqlConnection(connstring))
        {
            connection.Open();
            MySqlCommand command = new MySqlCommand("SELECT data FROM accdata WHERE name=@name", connection);
            command.Parameters.AddWithValue("@name", name);
            return command.ExecuteScalar() as string;
        }
    }

    /// <summary>
    /// Runs synchronously: done is called before this returns, with true when a value exists.
    /// </summary>
    public void LoadAccData(string name, Action<bool> done)
    {
        done(LoadAccData(name) != null);
    }

    /// <summary>
    /// Inserts or overwrites the row for name, storing value.ToString(). A null value throws.
    /// </summary>
    public void SaveAccData(string name, object value)
    {
        using (MySqlConnection connection = new MySqlConnection(connstring))
        {
            connection.Open();
            MySqlCommand command = new MySqlCommand("INSERT INTO accdata (name, data) VALUES (@name, @data) ON DUPLICATE KEY UPDATE data=@data", connection);
            command.Parameters.AddWithValue("@name", name);
            command.Parameters.AddWithValue("@data", value.ToString());
            command.ExecuteNonQuery();
        }
    }
}
