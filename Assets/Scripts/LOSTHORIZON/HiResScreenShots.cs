/*
 * Saves a PNG of what the main camera renders, at the current screen size, whenever P is pressed.
 */
using UnityEngine;

public class HiResScreenShots : MonoBehaviour
{
    public int resWidth;
    public int resHeight;
    public Camera maincamera;

    public static string ScreenShotName(int width, int height)
    {
        // The timestamp has one-second resolution, so two shots taken in the same second share a
        // name and the later one overwrites the earlier.
        return string.Format("{0}/Resources/Shots/LHsc_{1}x{2}_{3}.png", Application.persistentDataPath,
                             width, height,
                             System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
    }

    private void LateUpdate()
    {
        if (Input.GetKeyDown(KeyCode.P))
        {
            resWidth = Screen.width;
            resHeight = Screen.height;

            // ReadPixels copies from the active RenderTexture, so it is set before reading; both
            // targets are reset afterwards so the camera draws to the screen again.
            RenderTexture rt = new RenderTexture(resWidth, resHeight, 24);
            maincamera.targetTexture = rt;
            Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.RGBA32, false);
            maincamera.Render();
            RenderTexture.active = rt;
            screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0);
            maincamera.targetTexture = null;
            RenderTexture.active = null;
            Destroy(rt);
            byte[] bytes = screenShot.EncodeToPNG();
            Destroy(screenShot);
            string filename = ScreenShotName(resWidth, resHeight);
            // Creates the Shots folder if it is missing, because WriteAllBytes throws otherwise.
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(filename));
            System.IO.File.WriteAllBytes(filename, bytes);
            Debug.Log(string.Format("Screenshot was successfully saved to {0}", filename));
        }
    }
}
