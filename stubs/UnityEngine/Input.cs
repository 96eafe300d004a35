// Stands in for Unity's Input: what the host set for the coming frame (mouse, keys, touches, axes).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        internal static Vector3 mouse = Vector3.zero;
        internal static bool buttonNow, buttonBefore;
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static readonly List<Touch> touches = new List<Touch>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get { return mouse; } }
        /// <summary>
        /// Only button 0 is tracked here; Unity also reports the other mouse buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && buttonNow; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && buttonNow && !buttonBefore; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && !buttonNow && buttonBefore; }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        public static float GetAxis(string axisName)
        {
            float v;
            // Any unset name reads 0 here; Unity throws for an axis missing from its input
            // settings.
            return axes.TryGetValue(axisName, out v) ? v : 0f;
        }

        internal static void EndFrame()
        {
            buttonBefore = buttonNow;
            keys.Clear();
            touches.Clear();
            axes.Clear();
        }

        internal static void Reset()
        {
            EndFrame();
            mouse = Vector3.zero;
            buttonNow = buttonBefore = false;
        }
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }
}
