// Stand-in for the Unity engine's Application, PlayerPrefs, Time, Screen, Resources and SceneManager.
// Scene loads, Quit and OpenURL are recorded for the host, which builds the scenes itself.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        Catalan, Czech, Dutch, English, Finnish, French, German, Greek, Hungarian, Italian, Norwegian, Polish,
        Portuguese, Romanian, Russian, Spanish, Swedish, Turkish, Unknown
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        private static readonly Dictionary<string, SystemLanguage> languages = new Dictionary<string, SystemLanguage>
        {
            ["ca"] = SystemLanguage.Catalan, ["cs"] = SystemLanguage.Czech, ["nl"] = SystemLanguage.Dutch, ["en"] = SystemLanguage.English,
            ["fi"] = SystemLanguage.Finnish, ["fr"] = SystemLanguage.French, ["de"] = SystemLanguage.German, ["el"] = SystemLanguage.Greek,
            ["hu"] = SystemLanguage.Hungarian, ["it"] = SystemLanguage.Italian, ["nb"] = SystemLanguage.Norwegian, ["no"] = SystemLanguage.Norwegian,
            ["pl"] = SystemLanguage.Polish, ["pt"] = SystemLanguage.Portuguese, ["ro"] = SystemLanguage.Romanian, ["ru"] = SystemLanguage.Russian,
            ["es"] = SystemLanguage.Spanish, ["sv"] = SystemLanguage.Swedish, ["tr"] = SystemLanguage.Turkish
        };

        // The build copies StreamingAssets next to the program.
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        /// <summary>
        /// This stub uses a folder under the system temp directory, created on each read. Unity
        /// gives a per-application data folder.
        /// </summary>
        public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Assembly-CSharp")).FullName;
        /// <summary>
        /// Settable here and set to LAN by default. Unity's is read-only and reports the device's
        /// actual network.
        /// </summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static SystemLanguage systemLanguage
            => languages.TryGetValue(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, out var l) ? l : SystemLanguage.Unknown;

        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        public static void Quit() => Host.QuitAsked = true;
        public static void OpenURL(string url) => Host.UrlOpened = url;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only, so nothing outlives the process. Unity's PlayerPrefs are saved to
        /// disk.
        /// </summary>
        private static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public static class Resources
    {
        // No art here: a sprite is a blank placeholder named after its path.
        public static T Load<T>(string path) where T : Object
            => typeof(T) == typeof(Sprite) ? (T)(Object)new Sprite { name = path } : null;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static Scene active;
        public static Scene GetActiveScene() => active;
        /// <summary>
        /// Only records the request in Host.SceneAsked, with the index as text. Unity loads the
        /// scene itself.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => Host.SceneAsked = sceneBuildIndex.ToString();
        public static void LoadScene(string sceneName) => Host.SceneAsked = sceneName;
    }
}
