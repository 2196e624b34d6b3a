// Stand-in for the Unity engine's runtime services: time, application, logging, saved preferences and scenes.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        English,
        ChineseSimplified
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }

    public static class Application
    {
        internal static bool _quit;
        public static int targetFrameRate;
        /// <summary>
        /// Fixed at 1.0 here; Unity reports the version set in the project.
        /// </summary>
        public static string version => "1.0";
        public static SystemLanguage systemLanguage =
            CultureInfo.CurrentUICulture.Name == "zh-CN" ? SystemLanguage.ChineseSimplified : SystemLanguage.English;

        public static void Quit() => _quit = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public static int GetInt(string key) => _values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => _values.TryGetValue(key, out var v) && v is float f ? f : 0;
        public static string GetString(string key) => _values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => _values[key] = value;
        public static void SetFloat(string key, float value) => _values[key] = value;
        public static void SetString(string key, string value) => _values[key] = value;
        public static void DeleteAll() => _values.Clear();

        /// <summary>
        /// Does nothing: values live only in memory for this process, whereas Unity writes them to
        /// disk.
        /// </summary>
        public static void Save()
        {
        }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}

namespace UnityEngine.Bindings
{
    public class StaticAccessorAttribute : Attribute
    {
        public StaticAccessorAttribute(string name)
        {
        }
    }

    public class NativeHeaderAttribute : Attribute
    {
        public NativeHeaderAttribute(string header)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single
    }

    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        private static Scene _active;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => _active;

        /// <summary>
        /// Objects are removed and sceneLoaded is raised before returning, while Unity's LoadScene
        /// finishes on the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (var obj in GameObject._all.ToArray())
                obj.Remove();
            _active = new Scene { buildIndex = sceneBuildIndex };
            sceneLoaded?.Invoke(_active, LoadSceneMode.Single);
        }
    }
}
