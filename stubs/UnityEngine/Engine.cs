// Stand-in for the game engine's player loop (host): the scene's objects, scene loads by build
// index, messages, coroutines, physics and the frame order. The host example builds the scenes
// in code and feeds the player's input through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float wake;
            public int frame;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        static HashSet<GameObject> kept = new HashSet<GameObject>();
        static List<Routine> routines = new List<Routine>();
        static Dictionary<GameObject, float> doomed = new Dictionary<GameObject, float>();
        static Queue<Action> later = new Queue<Action>();
        static int? pendingLoad;
        static int frame;
        internal static int sceneIndex;

        /// <summary>
        /// The host's scene builders by build index.
        /// </summary>
        public static Dictionary<int, Action> scenes = new Dictionary<int, Action>();

        /// <summary>
        /// Objects active with all their parents, in the scene and among those kept (host).
        /// </summary>
        public static IEnumerable<GameObject> Live()
        {
            return objects.Where(g => g.activeInHierarchy);
        }

        /// <summary>
        /// Runs at the start of the next frame, with the player's input (host).
        /// </summary>
        public static void Later(Action action)
        {
            later.Enqueue(action);
        }

        /// <summary>
        /// A prefab lives outside the scene: never updated, never found (host).
        /// </summary>
        public static GameObject Prefab(string name, string tag = "Untagged")
        {
            GameObject prefab = new GameObject(name, false);
            prefab.tag = tag;
            return prefab;
        }

        /// <summary>
        /// Sends a message to each behaviour of the object (host: taps).
        /// </summary>
        public static void Send(GameObject target, string message)
        {
            foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>())
            {
                Send(b, message);
            }
        }

        /// <summary>
        /// Sends a message to every active behaviour (host: leaving the app).
        /// </summary>
        public static void Broadcast(string message)
        {
            foreach (MonoBehaviour b in Behaviours().ToList())
            {
                Send(b, message);
            }
        }

        /// <summary>
        /// Ends everything, as a new start of the game (host).
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToList())
            {
                Remove(g);
            }
            later.Clear();
            pendingLoad = null;
            Time.timeScale = 1f;
            AudioListener.volume = 1f;
            Social.Active = null;
        }

        /// <summary>
        /// Loads a scene now, between frames (host).
        /// </summary>
        public static void Load(int index)
        {
            Action build;
            if (!scenes.TryGetValue(index, out build))
            {
                throw new InvalidOperationException("no scene with build index " + index);
            }
            foreach (GameObject g in objects.Where(g => !kept.Contains(g)).ToList())
            {
                Remove(g);
            }
            sceneIndex = index;
            int first = objects.Count;
            build();
            foreach (GameObject g in objects.Skip(first).ToList())
            {
                Send(g, "Awake");
            }
        }

        /// <summary>
        /// One frame: Start, input, Start of what the input made, Update, coroutines, physics, then destroys and a scene load (host).
        /// </summary>
        public static void Frame(float step)
        {
            frame++;
            Time.unscaledDeltaTime = step;
            Time.deltaTime = step * Time.timeScale;
            Time.time += Time.deltaTime;

            StartNew();
            for (int n = later.Count; n > 0; n--)
            {
                later.Dequeue()();
            }
            StartNew();
            foreach (MonoBehaviour b in Behaviours().Where(b => b.started).ToList())
            {
                if (b.enabled && b.gameObject.activeInHierarchy)
                {
                    Send(b, "Update");
                }
            }
            foreach (Routine r in routines.ToList())
            {
                if (r.frame < frame && Time.time >= r.wake)
                {
                    Step(r);
                }
            }
            foreach (GameObject g in Live().ToList())
            {
                Rigidbody body = g.GetComponent<Rigidbody>();
                if (body == null)
                {
                    continue;
                }
                if (body.useGravity)
                {
                    body.velocity.y -= 9.81f * Time.deltaTime;
                }
                g.transform.position = g.transform.position + body.velocity * Time.deltaTime;
            }

            foreach (GameObject g in doomed.Where(d => d.Value <= Time.time).Select(d => d.Key).ToList())
            {
                Remove(g);
            }
            if (pendingLoad != null)
            {
                int index = pendingLoad.Value;
                pendingLoad = null;
                Load(index);
            }
        }

        static void StartNew()
        {
            foreach (MonoBehaviour b in Behaviours().Where(b => !b.started).ToList())
            {
                b.started = true;
                Send(b, "Start");
            }
        }

        internal static void RequestLoad(int index)
        {
            pendingLoad = index;
        }

        internal static void Keep(GameObject g)
        {
            kept.Add(g);
        }

        internal static void Destroy(GameObject g, float seconds)
        {
            float at = Time.time + seconds;
            float earlier;
            if (!doomed.TryGetValue(g, out earlier) || at < earlier)
            {
                doomed[g] = at;
            }
        }

        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.SetActive(original.activeSelf);
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                Component k = c.Copy();
                k.gameObject = copy;
                copy.components.Add(k);
                if (k is MonoBehaviour)
                {
                    ((MonoBehaviour)k).started = false;
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Send(copy, "Awake");
            return copy;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
        }

        static void Step(Routine r)
        {
            bool more;
            try
            {
                more = r.body.MoveNext();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("error: " + r.owner.GetType().Name + " coroutine: " + e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(r);
                return;
            }
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.wake = Time.time + (wait != null ? wait.seconds : 0f);
            r.frame = frame;
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return Live().SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(b => b.enabled);
        }

        static void Remove(GameObject g)
        {
            if (!objects.Contains(g))
            {
                return;
            }
            // A behaviour that never started has nothing to let go of.
            foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>().Where(b => b.started))
            {
                Send(b, "OnDestroy");
            }
            objects.Remove(g);
            kept.Remove(g);
            doomed.Remove(g);
            routines.RemoveAll(r => r.owner.gameObject == g);
        }

        static void Send(MonoBehaviour b, string message)
        {
            MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine("error: " + b.GetType().Name + "." + message + ": " + e.InnerException);
            }
        }
    }
}
