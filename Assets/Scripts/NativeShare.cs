using UnityEngine;

/// <summary>
/// As a MonoBehaviour, it lives as a component attached to a GameObject.
/// </summary>
public class NativeShare : MonoBehaviour
{
    public void DoShare() {
        
    }

    public void ShareScreenshotWithText(string text)
    {
        
    }
    
    /// <summary>
    /// Callers may omit subject, which then arrives as an empty string.
    /// </summary>
    public void Share(string shareText, string imagePath, string url, string subject = "")
    {
        
    }
}
