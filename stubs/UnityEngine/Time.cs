// Stands in for Unity's Time and Debug: a clock that advances 1/30 s a frame, and log lines on standard error.
using System;

namespace UnityEngine
{
    public static class Time
    {
        public const float FrameSeconds = 1f / 30f;
        static int frames;

        public static float time { get { return frames * FrameSeconds; } }
        public static float realtimeSinceStartup { get { return time; } }
        public static float deltaTime { get { return FrameSeconds; } }
        internal static int frameCount { get { return frames; } }
        public static float fixedDeltaTime = 0.02f;

        internal static void Advance() { frames++; }

        // A moment set as "now + delay" has come, allowing for float rounding of the frame clock.
        internal static bool Reached(float moment) { return moment <= time + 1e-4f; }

        internal static void Reset()
        {
            frames = 0;
            fixedDeltaTime = 0.02f;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
    }
}
