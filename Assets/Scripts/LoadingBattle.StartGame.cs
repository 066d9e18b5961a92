using System.Collections;
using UnityEngine.SceneManagement;

public partial class LoadingBattle
{
    private IEnumerator StartGame()
    {
        // Adds one percent per frame, so the scene loads after up to 100 frames.
        while (progress < 100)
        {
            progress++;
            percents.text = progress + "%";
            yield return null;
        }
        SceneManager.LoadScene("Battle");
    }
}
