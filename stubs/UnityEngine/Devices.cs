// Stands in for Unity's devices and platform: Animation, AudioSource, Handheld movies, iPhoneSettings, SystemInfo, AndroidJava*.
// They record their state and show or play nothing.
namespace UnityEngine
{
    public class Animation : Behaviour
    {
        internal string playing;
        internal string queued;

        public bool Play(string animationName)
        {
            playing = animationName;
            return true;
        }

        // Without a name it plays the default clip, recorded as "".
        public bool Play() { return Play(""); }

        public void CrossFade(string animationName) { playing = animationName; }

        public void CrossFadeQueued(string animationName) { queued = animationName; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public static class Handheld
    {
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            return true;
        }
    }

    public enum FullScreenMovieControlMode
    {
        Full,
        Minimal,
        CancelOnInput,
        Hidden
    }

    public static class iPhoneSettings
    {
        public static bool screenCanDarken = true;
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get { return "0123456789abcdef0123456789abcdef"; } }
    }

    // There is no Android activity here: calls do nothing and give back defaults.
    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args) { Debug.Log("AndroidJava " + methodName + " (no activity)"); }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        public T GetStatic<T>(string fieldName) where T : new() { return new T(); }
    }
}
