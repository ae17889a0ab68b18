// Stand-in for the game engine's components, assets and services (time, input, saved prefs,
// sound, physics bodies, the social platform), with only the members that src/ calls, plus
// those the host needs (marked host).
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float timeScale = 1f;
        internal static float time;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public static class PlayerPrefs
    {
        static SortedDictionary<string, object> prefs = new SortedDictionary<string, object>(StringComparer.Ordinal);

        /// <summary>
        /// The saved keys and values (host).
        /// </summary>
        public static IEnumerable<KeyValuePair<string, object>> entries
        {
            get { return prefs; }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            object value;
            return prefs.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            object value;
            return prefs.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            prefs[key] = value;
        }

        public static bool HasKey(string key)
        {
            return prefs.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            prefs.Remove(key);
        }

        // host, tests
        public static void DeleteAll()
        {
            prefs.Clear();
        }
    }

    public static class Input
    {
        // host: the tapped object's position
        public static Vector3 mousePosition;
    }

    public class Camera : Component
    {
        public static Camera main
        {
            get
            {
                GameObject g = GameObject.FindWithTag("MainCamera");
                return g == null ? null : g.GetComponent<Camera>();
            }
        }

        /// <summary>
        /// Returns the input unchanged, unlike Unity, which projects the screen point through the
        /// camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public enum ForceMode
    {
        Impulse
    }

    /// <summary>
    /// Mass 1; the engine moves it each frame.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public bool useGravity = true;

        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity = velocity + force;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class SphereCollider : Collider
    {
    }

    public class Animator : Component
    {
        // host: the last trigger set, for display
        public string trigger;

        public void SetTrigger(string name)
        {
            trigger = name;
        }
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Stop, unlike Unity, where it turns false once the clip ends.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class Texture : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public static class Social
    {
        /// <summary>
        /// The platform that a sign-in plugin activates; none at the start.
        /// </summary>
        public static ISocialPlatform Active;

        public static ILocalUser localUser
        {
            // With no platform activated this throws a null reference, unlike Unity, whose
            // Social.Active falls back to a default platform.
            get { return Active.localUser; }
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (Active == null)
            {
                callback(false);
                return;
            }
            Active.ReportScore(score, board, callback);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }

        void ReportScore(long score, string board, Action<bool> callback);
    }
}
