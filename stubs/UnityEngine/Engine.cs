// Stand-in for the Unity engine: the frame loop, messages, 2D triggers, prefab copies and scene loads.
// Not the engine's own code. Engine is the host's side and no part of the engine's API.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal const float deltaTime = 1 / 60f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static string pendingScene;
        public static int frameCount;
        public static bool quit;

        // The objects in the scene, in the order they were made.
        public static IReadOnlyList<GameObject> Objects => objects;

        public static void AddScene(string name, Action build) => scenes[name] = build;

        // An object outside the scene, to be copied by Instantiate.
        public static GameObject Prefab(string name) => new GameObject(name, null, false);

        // Clears the scene, kept objects too, and the input, screen and cursor: a fresh start.
        public static void Reset()
        {
            foreach (GameObject o in objects)
            {
                o.destroyed = true;
            }
            objects.Clear();
            behaviours.Clear();
            touching.Clear();
            pendingScene = null;
            quit = false;
            frameCount = 0;
            Input.Reset();
            Screen.SetResolution(1024, 768, true);
            Cursor.visible = true;
        }

        // Removes what DontDestroyOnLoad does not keep and builds the scene.
        public static void Load(string name)
        {
            foreach (GameObject o in objects)
            {
                if (o.transform.parent is null && !o.keep)
                {
                    MarkDestroyed(o);
                }
            }
            Sweep();
            scenes[name]();
        }

        internal static void LoadScene(string name) => pendingScene = name;

        public static void Frame()
        {
            frameCount++;
            Input.NextFrame();
            MonoBehaviour[] present = behaviours.ToArray();
            foreach (MonoBehaviour b in present)
            {
                if (!b.started && b.alive)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (MonoBehaviour b in present)
            {
                if (b.alive)
                {
                    Send(b, "Update");
                }
            }
            // Trigger messages come after every Update here; Unity sends them from its physics
            // step, which runs before Update.
            Triggers();
            foreach (GameObject o in objects)
            {
                if (o.destroyFrame <= frameCount)
                {
                    MarkDestroyed(o);
                }
            }
            Sweep();
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                Load(name);
            }
        }

        // A frame is 1/60 s; with no delay the object goes at the end of this frame.
        internal static void Destroy(GameObject o, float seconds)
        {
            // The delay becomes whole frames at a fixed 60 a second, 0.5 s giving 30 frames, where
            // Unity counts real time; a later call can only bring the frame nearer.
            o.destroyFrame = Math.Min(o.destroyFrame, frameCount + (int)Math.Round(seconds * 60));
        }

        static void MarkDestroyed(GameObject o)
        {
            o.destroyed = true;
            foreach (Transform child in o.transform.children)
            {
                MarkDestroyed(child.gameObject);
            }
        }

        static void Sweep()
        {
            foreach (GameObject o in objects)
            {
                if (o.destroyed && o.transform.parent is not null && !o.transform.parent.gameObject.destroyed)
                {
                    o.transform.parent.children.Remove(o.transform);
                }
            }
            objects.RemoveAll(o => o.destroyed);
            behaviours.RemoveAll(b => !b.alive);
        }

        internal static void Wake(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
            Send(behaviour, "Awake");
        }

        // Calls the message by name, private or not; an exception is printed and the frame goes on.
        static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            (Type, string) key = (behaviour.GetType(), message);
            if (!messages.TryGetValue(key, out MethodInfo method))
            {
                method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                messages[key] = method;
            }
            try
            {
                method?.Invoke(behaviour, args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        // Enter in the first frame two circles overlap, Stay in each later one, to both objects.
        static void Triggers()
        {
            // Any two overlapping circles trigger here, with no Rigidbody2D or isTrigger needed as
            // in Unity, and OnTriggerExit2D is never sent.
            List<CircleCollider2D> colliders = new List<CircleCollider2D>();
            foreach (GameObject o in objects)
            {
                colliders.AddRange(o.components.OfType<CircleCollider2D>());
            }
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    CircleCollider2D a = colliders[i], b = colliders[j];
                    Vector3 d = a.transform.position - b.transform.position;
                    float reach = a.radius + b.radius;
                    if (d.x * d.x + d.y * d.y > reach * reach)
                    {
                        continue;
                    }
                    now.Add((a, b));
                    string message = touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                    SendAll(a.gameObject, message, b);
                    SendAll(b.gameObject, message, a);
                }
            }
            touching = now;
        }

        static void SendAll(GameObject o, string message, Collider2D other)
        {
            foreach (Component c in o.components.ToArray())
            {
                if (c is MonoBehaviour b)
                {
                    Send(b, message, other);
                }
            }
        }

        // Copies the prefab and its children into the scene. Components are made new and get the
        // public fields; a field that points into the prefab points at the copy's counterpart.
        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject copy = Copy(original, null, copies);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (KeyValuePair<Object, Object> pair in copies)
            {
                if (pair.Key is Component && pair.Key is not Transform)
                {
                    foreach (FieldInfo field in pair.Key.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                    {
                        object value = field.GetValue(pair.Key);
                        // Only public fields are copied, and a reference such as an array is
                        // shared with the prefab, while Unity serializes the object, so private
                        // fields marked SerializeField come across and arrays and lists are new
                        // copies.
                        field.SetValue(pair.Value, value is Object o && copies.TryGetValue(o, out Object counterpart) ? counterpart : value);
                    }
                }
            }
            foreach (Object made in copies.Values)
            {
                if (made is MonoBehaviour behaviour)
                {
                    Wake(behaviour);
                }
            }
            return copy;
        }

        static GameObject Copy(GameObject from, GameObject parent, Dictionary<Object, Object> copies)
        {
            GameObject to = new GameObject(from.name, parent, true);
            to.tag = from.tag;
            to.transform.localPosition = from.transform.localPosition;
            to.transform.localRotation = from.transform.localRotation;
            to.transform.localScale = from.transform.localScale;
            copies[from] = to;
            copies[from.transform] = to.transform;
            foreach (Component c in from.components)
            {
                if (c is not Transform)
                {
                    Component made = (Component)Activator.CreateInstance(c.GetType());
                    to.Attach(made);
                    copies[c] = made;
                }
            }
            foreach (Transform child in from.transform.children)
            {
                Copy(child.gameObject, to, copies);
            }
            return to;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene is loaded at the end of the frame.
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
    }
}
