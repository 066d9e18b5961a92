using System.Collections;
using UnityEngine.SceneManagement;

public partial class LoadingMain
{
    private IEnumerator StartGame()
    {
        // One percent per frame; if progress already starts at 100, Main loads at once.
        while (progress < 100)
        {
            progress++;
            percents.text = progress + "%";
            yield return null;
        }
        SceneManager.LoadScene("Main");
    }
}
