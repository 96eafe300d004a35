// Stands in for Unity's Application: level loading at the end of the frame, the platform, URLs and quitting.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>
        /// Fixed here; Unity reports the platform actually running.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }

        public static void LoadLevel(string name) { Runtime.LoadLevel(name, null); }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation();
            Runtime.LoadLevel(name, op);
            return op;
        }

        internal static bool quitRequested;

        /// <summary>
        /// Only logs here; Unity opens the URL.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }

        public static void Quit()
        {
            quitRequested = true;
            Debug.Log("Quit");
        }
    }

    public sealed class AsyncOperation : YieldInstruction
    {
        internal bool isDone { get; private set; }
        public float progress { get { return isDone ? 1f : 0f; } }

        internal void Finish() { isDone = true; }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer = 13,
        Android = 11
    }
}
