// Stand-in for the Unity engine's Input: a state the host sets (keys, buttons, one touch). The ...Down calls
// and a touch's Began phase hold only in the frame of the press.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        E = 101,
        P = 112
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public static class Input
    {
        // The frame of each press still held.
        private static readonly Dictionary<KeyCode, int> keys = new Dictionary<KeyCode, int>();
        private static readonly Dictionary<string, int> buttons = new Dictionary<string, int>();
        private static int touchFrame = -1;

        public static bool GetKeyDown(KeyCode key) => keys.TryGetValue(key, out int f) && f == Time.frameCount;
        public static bool GetButton(string buttonName) => buttons.ContainsKey(buttonName);
        public static bool GetButtonDown(string buttonName) => buttons.TryGetValue(buttonName, out int f) && f == Time.frameCount;
        // A button's own axis reads 1 while it is held, as Fire1 does in Unity.
        public static float GetAxis(string axisName) => GetButton(axisName) ? 1 : 0;

        public static int touchCount => touchFrame < 0 ? 0 : 1;
        public static Touch GetTouch(int index) => new Touch { phase = touchFrame == Time.frameCount ? TouchPhase.Began : TouchPhase.Stationary };

        // The host's side: a press set now counts from the next frame.
        public static void SetKey(KeyCode key, bool down) => Set(keys, key, down);
        public static void SetButton(string buttonName, bool down) => Set(buttons, buttonName, down);
        public static void SetTouch(bool down) => touchFrame = !down ? -1 : touchFrame < 0 ? Time.frameCount + 1 : touchFrame;

        private static void Set<T>(Dictionary<T, int> state, T key, bool down)
        {
            if (!down) state.Remove(key);
            else if (!state.ContainsKey(key)) state[key] = Time.frameCount + 1;
        }

        internal static void Clear()
        {
            keys.Clear();
            buttons.Clear();
            touchFrame = -1;
        }
    }
}
