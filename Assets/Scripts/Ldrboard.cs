/*
 * Fills a leaderboard list from the last row of Preferences.dt: six string-array columns are read,
 * every fourth entry becomes one UI record instantiated from a prefab and parented under
 * temprecord, and ClearRecords destroys those records. Any failure while loading is caught and
 * ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ldrboard : MonoBehaviour
{
    public GameObject record;

    public GameObject temprecord;

    public SQL sql;

    public RectTransform content;

    private string[] names;

    private string[] heads;

    private string[] days;

    private string[] kills;

    private string[] dies;

    private string[] scores;

    private GameObject[] records;

    private int rowscount;

    public void LoadLocal()
    {
        try
        {
            this.names = (string[])Preferences.dt.Rows[Preferences.dt.Rows.Count - 1]["names"];
            this.days = (string[])Preferences.dt.Rows[Preferences.dt.Rows.Count - 1]["days"];
            this.heads = (string[])Preferences.dt.Rows[Preferences.dt.Rows.Count - 1]["heads"];
            this.kills = (string[])Preferences.dt.Rows[Preferences.dt.Rows.Count - 1]["kills"];
            this.dies = (string[])Preferences.dt.Rows[Preferences.dt.Rows.Count - 1]["dies"];
            this.scores = (string[])Preferences.dt.Rows[Preferences.dt.Rows.Count - 1]["scores"];
            // Integer division gives one record per four entries; 10 days give 2 records, and
            // leftover entries are not shown.
            this.rowscount = this.days.Length / 4;
            this.records = new GameObject[this.rowscount];
            for (int i = 0; i < this.rowscount; i++)
            {
                this.records[i] = Instantiate(this.record);
                // 1 + i * 4 is added as a number before the string join, so i = 1 shows
                // "5.bp_audio".
                this.records[i].transform.GetChild(0).GetComponent<Text>().text = 1 + i * 4 + ".bp_audio";
                // Each record reads index 3 + i * 4, the last entry of its group of four: 3, 7, 11
                // and so on.
                this.records[i].transform.GetChild(1).GetComponent<Text>().text = this.scores[3 + i * 4];
                this.records[i].transform.GetChild(2).GetComponent<Text>().text = this.kills[3 + i * 4];
                this.records[i].transform.GetChild(3).GetComponent<Text>().text = this.dies[3 + i * 4];
                this.records[i].transform.GetChild(4).GetComponent<Text>().text = this.heads[3 + i * 4];
                this.records[i].transform.GetChild(5).GetComponent<Text>().text = this.names[3 + i * 4];
                this.records[i].transform.GetChild(6).GetComponent<Text>().text = this.days[3 + i * 4];
                // Passing false keeps the prefab's local position, rotation and scale instead of
                // its world values.
                this.records[i].transform.SetParent(this.temprecord.transform, false);
            }
        }
        catch
        {
        }
    }

    public void LoadGlobal()
    {
    }

    public void LoadAchs()
    {
    }

    public void ClearRecords()
    {
        // With rowscount 0 the loop is skipped, so clearing before any load changes nothing.
        for (int i = 0; i < this.rowscount; i++)
        {
            Destroy(this.records[i]);
        }
        this.records = null;
        this.rowscount = 0;
    }
}
