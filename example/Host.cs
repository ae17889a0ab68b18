// The host example's part of the engine: runs the frames at 30 a second and feeds the player's
// input (taps, button presses, leaving the app), and shows the screen and the saved prefs.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    const float step = 1f / 30f;

    /// <summary>
    /// A new start of the game at this build index (the saved prefs stay).
    /// </summary>
    public static void Start(int index)
    {
        Engine.Reset();
        // As in a new process, the game's static state (the kept music) starts empty.
        Muzika.Instance = null;
        Scenes.Register();
        Engine.Load(index);
    }

    public static string Run(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        try
        {
            switch (words[0])
            {
                case "wait": Wait(float.Parse(arg, CultureInfo.InvariantCulture)); return "";
                case "tap": return Tap(arg);
                case "click": return Click(arg);
                case "load": Engine.Load(int.Parse(arg)); return "";
                case "leave": Leave(); return "";
                case "show": return Show();
                case "prefs": return Prefs();
                case "": return "";
            }
            return "unknown command: " + words[0] + "\n";
        }
        catch (Exception e) when (e is FormatException || e is InvalidOperationException)
        {
            return "error: " + e.Message + "\n";
        }
    }

    public static void Wait(float seconds)
    {
        for (int n = (int)Math.Round(seconds * 30f); n > 0; n--)
        {
            Engine.Frame(step);
        }
    }

    /// <summary>
    /// Taps the first active object so named that has an enabled collider, then runs a frame.
    /// </summary>
    public static string Tap(string name)
    {
        GameObject target = Engine.Live().FirstOrDefault(g => g.name == name && g.GetComponent<Collider>() != null && g.GetComponent<Collider>().enabled);
        if (target == null)
        {
            return "nothing to tap: " + name + "\n";
        }
        Engine.Later(() =>
        {
            Input.mousePosition = target.transform.position;
            Engine.Send(target, "OnMouseDown");
        });
        Engine.Frame(step);
        return "";
    }

    /// <summary>
    /// Presses the active button so named, then runs a frame.
    /// </summary>
    public static string Click(string name)
    {
        Button button = Engine.Live().Select(g => g.GetComponent<Button>()).FirstOrDefault(b => b != null && b.gameObject.name == name);
        if (button == null)
        {
            return "no button: " + name + "\n";
        }
        if (!button.interactable)
        {
            return "button is off: " + name + "\n";
        }
        Engine.Later(button.onClick.Invoke);
        Engine.Frame(step);
        return "";
    }

    /// <summary>
    /// The player leaves the app and comes back, then a frame runs.
    /// </summary>
    public static void Leave()
    {
        Engine.Later(() =>
        {
            Engine.Broadcast("OnApplicationPause");
            Engine.Broadcast("OnApplicationFocus");
        });
        Engine.Frame(step);
    }

    public static string Show()
    {
        StringBuilder screen = new StringBuilder();
        screen.AppendLine("scene " + SceneManager.GetActiveScene().buildIndex);
        screen.AppendLine("volume " + AudioListener.volume.ToString(CultureInfo.InvariantCulture));
        foreach (GameObject g in Engine.Live())
        {
            screen.Append("- " + g.name + " " + g.transform.position);
            Text text = g.GetComponent<Text>();
            Button button = g.GetComponent<Button>();
            Image image = g.GetComponent<Image>();
            Renderer renderer = g.GetComponent<Renderer>();
            Animator animator = g.GetComponent<Animator>();
            AudioSource sound = g.GetComponent<AudioSource>();
            if (text != null) screen.Append(" text=\"" + text.text + "\"");
            if (button != null) screen.Append(button.interactable ? " button=on" : " button=off");
            if (image != null && image.sprite != null) screen.Append(" sprite=" + image.sprite.name);
            if (image != null) screen.Append(" fill=" + image.fillAmount.ToString("0.##", CultureInfo.InvariantCulture));
            if (renderer != null && renderer.material.mainTexture != null) screen.Append(" texture=" + renderer.material.mainTexture.name);
            if (animator != null && animator.trigger != null) screen.Append(" trigger=" + animator.trigger);
            if (sound != null && sound.isPlaying) screen.Append(" playing");
            screen.AppendLine();
        }
        return screen.ToString();
    }

    public static string Prefs()
    {
        return string.Concat(PlayerPrefs.entries.Select(p => p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture) + "\n"));
    }
}
