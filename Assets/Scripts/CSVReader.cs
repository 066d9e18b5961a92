using System.Collections.Generic;
using System.IO;
using System.Text;

public class CSVReader
{
    // A row per line, fields split on commas; a field in double quotes may hold commas ("" is a quote).
    public static List<List<string>> Read(string path)
    {
        List<List<string>> rows = new List<List<string>>();
        foreach (string line in File.ReadAllLines(path))
        {
            List<string> row = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                // Inside quotes, a doubled quote adds one quote and skips the second. Example:
                // "say ""hi""" gives say "hi".
                if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"') field.Append(line[++i]);
                else if (c == '"') quoted = !quoted;
                else if (c == ',' && !quoted)
                {
                    row.Add(field.ToString());
                    field.Clear();
                }
                else field.Append(c);
            }
            // The last field is added after the loop, so a trailing comma leaves a final empty
            // field.
            row.Add(field.ToString());
            rows.Add(row);
        }
        return rows;
    }
}
