// Stands in for the Unity engine: time, input, log, cursor, scene loading and UI text. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Fixed at 1/60 here; Unity's deltaTime is the measured frame time.
        /// </summary>
        public static float deltaTime => 1f / 60;
    }

    public enum KeyCode { A, S, D, F, UpArrow, DownArrow, LeftArrow, RightArrow }

    public static class Input
    {
        // What the host holds down this frame.
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static bool mouse0;

        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
        public static bool GetMouseButton(int button) => button == 0 && mouse0;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Cursor
    {
        public static bool visible = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Carried out at the end of the frame.
        public static void LoadScene(string sceneName) => Engine.next = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color;
    }
}

namespace UnityEngine.Events
{
    // What builds a scene.
    public delegate void UnityAction();
}
