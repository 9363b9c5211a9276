// Stand-in for the Unity engine's runtime services (time, PlayerPrefs, application, screen, debug log),
// its attributes, and the phone's Android bridge: a stand-in device that knows which apps the host
// says are installed.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
        public static float deltaTime { get; private set; }
        internal static double now;

        // A frame lasts 1/60 s of game time, scaled.
        internal static void Advance()
        {
            // Unity measures each frame's real duration instead of using a fixed 1/60 s.
            deltaTime = timeScale / 60f;
            now += deltaTime;
        }

        internal static void Reset()
        {
            timeScale = 1f;
            deltaTime = 0f;
            now = 0;
        }
    }

    /// <summary>The saved game state: a store that lasts the run; a missing key reads 0, 0f or "".</summary>
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> store = new SortedDictionary<string, object>(StringComparer.Ordinal);

        public static int GetInt(string key) => store.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => store.TryGetValue(key, out var v) && v is float f ? f : 0f;
        public static string GetString(string key) => store.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => store[key] = value;
        public static void SetFloat(string key, float value) => store[key] = value;
        public static void SetString(string key, string value) => store[key] = value;
        public static bool HasKey(string key) => store.ContainsKey(key);
        public static void DeleteKey(string key) => store.Remove(key);
        public static void DeleteAll() => store.Clear();

        /// <summary>What the store holds, for the host's prefs listing.</summary>
        public static IEnumerable<KeyValuePair<string, object>> Entries => store;
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        /// <summary>The phone's network state, set by the host.</summary>
        public static NetworkReachability internetReachability { get; set; }
        public static int targetFrameRate { get; set; }

        /// <summary>
        /// Only a log line is written, where Unity hands the address to the device's browser or
        /// matching app.
        /// </summary>
        public static void OpenURL(string url) => Engine.Write("open URL " + url);

        /// <summary>
        /// Unity ends the player here, while this stub sets a flag for the host to read and returns
        /// to the caller.
        /// </summary>
        public static void Quit()
        {
            Engine.Write("application quit");
            Engine.QuitRequested = true;
        }

        internal static void Reset()
        {
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            targetFrameRate = -1;
        }
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }

    public static class SystemInfo
    {
        public static bool supportsRenderTextures => true;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720, where Unity reports the size of the actual window or device
        /// screen.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Write("log: " + Convert.ToString(message, CultureInfo.InvariantCulture));

        // Rays are drawn in the editor's scene view only, so there is nothing to show here.
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    [Flags]
    public enum HideFlags
    {
        None = 0,
        HideAndDontSave = 61
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type requiredComponent) => type = requiredComponent;
    }

    /// <summary>A Java object on the stand-in device: the activity, its package manager or a launch intent.</summary>
    public class AndroidJavaObject
    {
        readonly string kind;
        readonly string package;

        internal AndroidJavaObject(string kind, string package = null)
        {
            this.kind = kind;
            this.package = package;
        }

        public T GetStatic<T>(string fieldName)
        {
            if (kind == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
                return (T)(object)new AndroidJavaObject("activity");
            // Unity raises an AndroidJavaException for a Java error, while this stub throws a
            // plain Exception carrying the Java error text.
            throw new Exception("java.lang.NoSuchFieldError: " + fieldName);
        }

        public void Call(string methodName, params object[] args)
        {
            if (kind != "activity" || methodName != "startActivity")
                throw new Exception("java.lang.NoSuchMethodError: " + methodName);
            if (args[0] is not AndroidJavaObject intent)
                throw new Exception("java.lang.NullPointerException: startActivity with no intent");
            Engine.Write("launch app " + intent.package);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            if (kind == "activity" && methodName == "getPackageManager")
                return (T)(object)new AndroidJavaObject("packageManager");
            if (kind == "packageManager" && methodName == "getLaunchIntentForPackage")
            {
                var name = (string)args[0];
                return (T)(object)(Engine.InstalledPackages.Contains(name) ? new AndroidJavaObject("intent", name) : null);
            }
            throw new Exception("java.lang.NoSuchMethodError: " + methodName);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
