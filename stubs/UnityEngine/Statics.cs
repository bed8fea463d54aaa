// Stand-in for the engine's static services (Time, PlayerPrefs, Application, Input, Debug,
// RenderSettings, QualitySettings, SceneManager) and for the device bridge (AndroidJavaClass,
// AndroidJavaObject) on the one path that src/ takes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
        public static float time;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this dictionary for the life of the process, unlike Unity, which
        /// saves PlayerPrefs to disk.
        /// </summary>
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) { values[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static void SetString(string key, string value) { values[key] = value; }
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) { values.Remove(key); }
        public static void DeleteAll() { values.Clear(); }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate = -1;
        public static string loadedLevelName;

        public static void LoadLevel(string name) { Engine.sceneToLoad = name; }
        /// <summary>
        /// Only writes the URL to the console, whereas Unity opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Engine.Quit = true;
        }
    }

    public enum KeyCode { None, Escape, L }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogException(Exception exception) { Console.WriteLine("Exception: " + exception); }
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public static class QualitySettings
    {
        public static int vSyncCount = 1;
    }

    public class AndroidJavaObject
    {
        readonly string kind;

        internal AndroidJavaObject(string kind) { this.kind = kind; }

        /// <summary>
        /// Answers only the currentActivity, getPackageManager and getLaunchIntentForPackage chain
        /// and throws for any other name, unlike Unity, which forwards any call to Java.
        /// </summary>
        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
        {
            if (kind == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
                return (T)new AndroidJavaObject("activity");
            throw new InvalidOperationException(kind + " has no static " + fieldName);
        }

        public T Call<T>(string methodName, params object[] args) where T : AndroidJavaObject
        {
            if (kind == "activity" && methodName == "getPackageManager")
                return (T)new AndroidJavaObject("packageManager");
            if (kind == "packageManager" && methodName == "getLaunchIntentForPackage")
                return Engine.InstalledApps.Contains((string)args[0]) ? (T)new AndroidJavaObject("intent") : null;
            throw new InvalidOperationException(kind + " has no method " + methodName);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
    }
}

namespace UnityEngine.SocialPlatforms { }

namespace UnityEngine.SocialPlatforms.GameCenter { }
