// Stands in for the Unity player and the person holding the phone: runs frames, takes commands, prints the screen.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;

public class PlayerHost
{
    /// <summary>
    /// Converts wait seconds to frames; the cast truncates, so "wait 0.05" gives 1 frame (1.5) and
    /// "wait 0.02" gives none.
    /// </summary>
    public const int FramesPerSecond = 30;
    /// <summary>
    /// Settle stops after this many frames in a row with no pending request; at 30 frames a second
    /// that is one second of game time.
    /// </summary>
    public int QuietFrames = 30;
    public int MaxFrames = 3000;
    public TimeSpan MaxWait = TimeSpan.FromSeconds(30);

    /// <summary>
    /// How many of EngineHost.Exceptions Screen has already printed; each screen shows only those
    /// after it.
    /// </summary>
    int reported;

    // The login setting points the login server and the game server at this machine; prefsFile keeps the PlayerPrefs
    // between starts (null: in memory only).
    public PlayerHost(string loginUrl, string prefsFile = null)
    {
        if (loginUrl != null)
        {
            NetDataAnalysisBase.commonurl = loginUrl;
            GamePlayer.Instance.serverIP = new Uri(loginUrl).Host;
            GamePlayer.Instance.serverPort = new Uri(loginUrl).Port.ToString();
        }
        EngineHost.KeepPlayerPrefsIn(prefsFile);
        EngineHost.SceneBuilder = new SceneBuilder().Build;
    }

    // Loads the first scene and plays until nothing is pending; returns the screen.
    public string Boot(string level = "Logo")
    {
        Application.LoadLevel(level);
        Settle();
        return Screen();
    }

    // Runs one command line; returns the screen after it (or what went wrong), null for quit.
    public string Run(string commandLine)
    {
        // At most two parts, so the argument keeps its inner spaces for "type PATH TEXT"; a blank
        // line only shows the screen.
        string[] parts = commandLine.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0)
            return Screen();
        string arg = parts.Length > 1 ? parts[1].Trim() : string.Empty;
        switch (parts[0])
        {
            case "click":
                UIButton button = Find<UIButton>(arg);
                if (button == null)
                    return "no visible button " + arg + "\n" + Screen();
                Catch(button.Press);
                break;
            case "type":
                // Text may hold spaces; "type PATH" with no text empties the field.
                string[] pathText = arg.Split(new[] { ' ' }, 2);
                UITextField field = Find<UITextField>(pathText[0]);
                if (field == null)
                    return "no visible text field " + pathText[0] + "\n" + Screen();
                field.Text = pathText.Length > 1 ? pathText[1] : string.Empty;
                break;
            case "tap":
                GameObject target = GameObject.Find(arg);
                if (target == null)
                    return "no object " + arg + "\n" + Screen();
                Tap(target);
                break;
            case "drag":
                // Split without removing empty entries, so a double space leaves an empty part,
                // the parse fails and the usage is shown; parts after the second are ignored.
                string[] by = arg.Split(' ');
                if (by.Length < 2
                    || !float.TryParse(by[0], CultureInfo.InvariantCulture, out float dx)
                    || !float.TryParse(by[1], CultureInfo.InvariantCulture, out float dy))
                    return "usage: drag DX DY\n" + Screen();
                Drag(dx, dy);
                break;
            case "wheel":
                if (!float.TryParse(arg, CultureInfo.InvariantCulture, out float wheelAmount))
                    return "usage: wheel AMOUNT\n" + Screen();
                EngineHost.SetAxis("Mouse ScrollWheel", wheelAmount);
                Frame();
                break;
            case "key":
                if (arg != "escape")
                    return "no key " + arg + "\n" + Screen();
                // No frame runs here; the Settle after the switch runs the frames that read the
                // key.
                EngineHost.PressKey(KeyCode.Escape);
                break;
            case "wait":
                if (!float.TryParse(arg, CultureInfo.InvariantCulture, out float seconds))
                    return "usage: wait SECONDS\n" + Screen();
                Frames((int)(seconds * FramesPerSecond));
                break;
            case "screen":
                return Screen();
            // Returns before Settle, so quitting runs no more frames.
            case "quit":
                return null;
            default:
                return "commands: click PATH | type PATH TEXT | tap NAME | drag DX DY | wheel AMOUNT | key escape | wait SECONDS | screen | quit\n" + Screen();
        }
        // Every command that did not return above runs frames until requests settle.
        Settle();
        return Screen();
    }

    public void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Frame();
    }

    // The network answers before the next frame, as on a quick connection, so a reply is read the frame after its request
    // whatever the machine's speed.
    public void Frame()
    {
        Stopwatch clock = Stopwatch.StartNew();
        // While a request is pending, waits up to 3 s for a reply before running the frame anyway.
        // With a silent server each frame costs 3 s, so Settle's 30 s cap ends it after about 10
        // frames.
        while (GamePlayer.Instance.analysisDict.Count > 0 && NetMessage.Instance.ReceiveMessage() == null && clock.ElapsedMilliseconds < 3000)
            Thread.Sleep(1);
        Catch(EngineHost.RunFrame);
    }

    // What a press throws joins what the engine caught from the scripts, as a person's tap in Unity would be logged.
    void Catch(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e);
            // Kept for Screen, which prints each one once.
            EngineHost.Exceptions.Add(e);
        }
    }

    // Frames until no request is pending for QuietFrames frames in a row, or the caps are reached.
    public void Settle()
    {
        Stopwatch clock = Stopwatch.StartNew();
        int quiet = 0;
        // Three caps: frames, quiet frames and wall-clock time. Any pending request resets the
        // quiet count, so Settle takes at least QuietFrames frames.
        for (int frame = 0; frame < MaxFrames && quiet < QuietFrames && clock.Elapsed < MaxWait; frame++)
        {
            Frame();
            quiet = GamePlayer.Instance.analysisDict.Count == 0 ? quiet + 1 : 0;
        }
    }

    // The mouse goes down over the object for one frame and up the next, as a finger tapping it.
    void Tap(GameObject target)
    {
        // The object under the mouse is forced to target, so the mouse position stays zero; it is
        // cleared after so later frames hit nothing.
        EngineHost.RaycastTarget = target;
        EngineHost.SetMouse(Vector3.zero, true);
        Frame();
        EngineHost.SetMouse(Vector3.zero, false);
        Frame();
        EngineHost.RaycastTarget = null;
    }

    // A finger drawn across the ground from the middle of the screen, DX and DY pixels, in two moves.
    void Drag(float dx, float dy)
    {
        // The first object on the Ground layer, or null if there is none.
        EngineHost.RaycastTarget = EngineHost.AllObjects.FirstOrDefault(go => go.layer == LayerMask.NameToLayer("Ground"));
        // Integer division: a width of 1024 gives 512, and odd sizes round down.
        Vector3 middle = new Vector3(UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 2, 0);
        // Three frames: down at the middle, down halfway, up at the end. "drag 100 -40" goes to
        // (0,0), (50,-20), then (100,-40) from the middle.
        foreach ((float part, bool down) in new[] { (0f, true), (0.5f, true), (1f, false) })
        {
            EngineHost.SetMouse(middle + new Vector3(dx * part, dy * part, 0), down);
            Frame();
        }
        EngineHost.RaycastTarget = null;
    }

    // GetComponents, not GetComponent: on editor-made objects GetComponent would add what is missing.
    // PATH#N takes the Nth of several shown with the same path, as the screen numbers them.
    T Find<T>(string path) where T : Component
    {
        int n = 1;
        int hash = path.LastIndexOf('#');
        // A '#' at the start, or one not followed by a number, stays in the path. TryParse then
        // leaves n at 0, and Skip(-1) skips nothing, so the first match is taken.
        if (hash > 0 && int.TryParse(path.Substring(hash + 1), out n))
            path = path.Substring(0, hash);
        // Matches the whole path or a tail after a '/': "Panel/OK" matches "UI/Panel/OK" but not
        // "UI/MyPanel/OK". Only the first component of type T on each object counts.
        return Visible().Select(go => go.GetComponents<T>().FirstOrDefault())
            .Where(c => c != null && (PathOf(c.gameObject) == path || PathOf(c.gameObject).EndsWith("/" + path)))
            .Skip(n - 1).FirstOrDefault();
    }

    public static string PathOf(GameObject go)
    {
        string path = go.name;
        for (Transform t = go.transform.parent; t != null; t = t.parent)
            path = t.name + "/" + path;
        return path;
    }

    // Every object shown: active, and no scale along its parents has gone to zero; in hierarchy order.
    static IEnumerable<GameObject> Visible()
    {
        foreach (GameObject root in EngineHost.AllObjects.Where(go => go.transform.parent == null).ToList())
            foreach (GameObject go in Shown(root.transform))
                yield return go;
    }

    static IEnumerable<GameObject> Shown(Transform t)
    {
        // Returning here also skips every child, so a hidden parent hides its whole subtree. Only
        // x and y scale are checked, since panels here are hidden by zero scale.
        if (!t.gameObject.activeInHierarchy || t.localScale.x == 0 || t.localScale.y == 0)
            yield break;
        yield return t.gameObject;
        foreach (Transform child in t.Cast<Transform>().ToList())
            foreach (GameObject go in Shown(child))
                yield return go;
    }

    public string Screen()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("== " + Application.loadedLevelName + " ==");
        if (Camera.main != null)
            sb.AppendLine("view    " + Camera.main.transform.position.ToString());
        List<string> toasts = new List<string>();
        Dictionary<string, int> seen = new Dictionary<string, int>();
        foreach (GameObject go in Visible())
        {
            string path = PathOf(go);
            int count;
            // The first object with a path keeps it bare, the second gets "#2", and so on.
            seen[path] = seen.TryGetValue(path, out count) ? count + 1 : 1;
            if (count > 0)
                path += "#" + (count + 1);
            // Objects under a GMLog root are listed as toasts after everything else. A label gives
            // its text in quotes; any other direct child of the root gives its name in brackets;
            // deeper objects without a label are dropped.
            if (path.StartsWith("GMLog/"))
            {
                MiaoBianLabel toast = go.GetComponents<MiaoBianLabel>().FirstOrDefault();
                if (toast != null)
                    toasts.Add("\"" + toast.Text + "\"");
                else if (go.transform.parent.parent == null)
                    toasts.Add("[" + go.name + "]");
                continue;
            }
            // One object can print several lines, one per component of these five kinds; other
            // components print nothing.
            foreach (Component c in go.GetComponents<Component>())
            {
                if (c is SpriteText)
                    sb.AppendLine("label   " + path + " \"" + ((SpriteText)c).Text + "\"");
                else if (c is UIButton)
                    sb.AppendLine("button  " + path + ButtonState((UIButton)c));
                else if (c is UITextField)
                    sb.AppendLine("field   " + path + " [" + ((UITextField)c).Text + "]");
                else if (c is UIProgressBar)
                    sb.AppendLine("bar     " + path + " " + ((UIProgressBar)c).Value.ToString("0.00", CultureInfo.InvariantCulture));
                else if (c is CLEmptyGroup)
                    sb.AppendLine("shown   " + path);
            }
        }
        foreach (string toast in toasts)
            sb.AppendLine("toast   " + toast);
        // Each different exception thrown since the last screen, with the top of its stack.
        List<Exception> thrown = EngineHost.Exceptions.Skip(reported).ToList();
        // Set before printing, so an exception never shows on two screens.
        reported = EngineHost.Exceptions.Count;
        // Repeats with the same type, message and stack are shown once, as when the same error is
        // thrown every frame.
        foreach (Exception e in thrown.GroupBy(e => e.GetType().Name + e.Message + e.StackTrace).Select(g => g.First()))
        {
            sb.AppendLine("thrown  " + e.GetType().Name + ": " + e.Message);
            // StackTrace is null for an exception that was never thrown; only its first six lines
            // are kept.
            foreach (string line in (e.StackTrace ?? string.Empty).Split('\n').Take(6))
                sb.AppendLine("        " + line.Trim());
        }
        return sb.ToString();
    }

    static string ButtonState(UIButton button)
    {
        // Only the disabled state is marked; an active button prints like a normal one.
        return button.controlState == UIButton.CONTROL_STATE.DISABLED ? " (disabled)" : string.Empty;
    }
}
