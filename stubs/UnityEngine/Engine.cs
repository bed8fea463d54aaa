// The host side of the stand-in engine: what the engine itself does around the scripts (the frame
// loop, Invoke timing, destroying objects, scene loads, physics contacts, key presses), driven by
// a test or the example instead of a device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using UnityEngine.Monetization;

namespace UnityEngine
{
    public static class Engine
    {
        class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public long order;
        }

        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static long invokeCount;
        static double now;
        internal static string sceneToLoad;
        static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static HashSet<string> InstalledApps = new HashSet<string>();
        public static List<Exception> Errors = new List<Exception>();
        public static bool Quit;

        public static void Reset()
        {
            foreach (GameObject go in objects) Remove(go);
            objects.Clear();
            invokes.Clear();
            Scenes.Clear();
            InstalledApps.Clear();
            Errors.Clear();
            keysPressed.Clear();
            keysDown.Clear();
            PlayerPrefs.DeleteAll();
            now = 0;
            sceneToLoad = null;
            Quit = false;
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Application.targetFrameRate = -1;
            Application.loadedLevelName = null;
            AudioListener.pause = false;
            AudioListener.volume = 1;
            RenderSettings.skybox = null;
            QualitySettings.vSyncCount = 1;
            Advertisement.Reset();
            Monetization.Monetization.Reset();
            MobileAds.Reset();
        }

        /// <summary>
        /// Each frame here lasts a fixed time, 0.02 s unless given otherwise, whereas Unity takes
        /// deltaTime from the real time elapsed.
        /// </summary>
        public static void Frame(float seconds = 0.02f)
        {
            keysDown.Clear();
            keysDown.UnionWith(keysPressed);
            keysPressed.Clear();
            Time.deltaTime = seconds * Time.timeScale;
            List<GameObject> present = objects.ToList();
            foreach (MonoBehaviour mb in Behaviours(present).Where(b => !b.awoken))
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            foreach (MonoBehaviour mb in Behaviours(present).Where(b => b.enabled && b.awoken && !b.started))
            {
                mb.started = true;
                Call(mb, "Start");
            }
            foreach (MonoBehaviour mb in Behaviours(present).Where(b => b.enabled && b.started))
                Call(mb, "Update");
            now += Time.deltaTime;
            Time.time = (float)now;
            if (Time.timeScale != 0) RunInvokes();
            DestroyMarked();
            LoadScene();
            keysDown.Clear();
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / 0.02 - 1e-6);
            for (int i = 0; i < frames; i++) Frame();
        }

        /// <summary>
        /// Gives each null public Object field a new object named after the field; in Unity a
        /// reference left unassigned in the scene stays null.
        /// </summary>
        public static T Wire<T>(T behaviour) where T : MonoBehaviour
        {
            foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type type = field.FieldType;
                if (field.GetValue(behaviour) != null || !typeof(Object).IsAssignableFrom(type)) continue;
                if (type == typeof(GameObject)) field.SetValue(behaviour, new GameObject(field.Name));
                else if (type == typeof(Transform)) field.SetValue(behaviour, new GameObject(field.Name).transform);
                else if (typeof(Component).IsAssignableFrom(type)) field.SetValue(behaviour, new GameObject(field.Name).AddComponent(type));
                else
                {
                    var asset = (Object)Activator.CreateInstance(type);
                    asset.name = field.Name;
                    field.SetValue(behaviour, asset);
                }
            }
            return behaviour;
        }

        public static void Enter(GameObject trigger, GameObject other) { Contact("OnTriggerEnter", trigger, other); }
        public static void Stay(GameObject trigger, GameObject other) { Contact("OnTriggerStay", trigger, other); }
        public static void Exit(GameObject trigger, GameObject other) { Contact("OnTriggerExit", trigger, other); }

        public static void Press(KeyCode key) { keysPressed.Add(key); }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay)
        {
            invokes.Add(new Invocation { target = target, method = method, due = now + delay, order = invokeCount++ });
        }

        static IEnumerable<MonoBehaviour> Behaviours(List<GameObject> present) =>
            present.Where(go => Live(go) && go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<MonoBehaviour>().ToList())
                .Where(b => Live(b.gameObject) && b.gameObject.activeInHierarchy && !b.destroyed && !b.toDestroy);

        static bool Live(GameObject go) => !go.destroyed && !go.toDestroy;

        static void RunInvokes()
        {
            long madeBefore = invokeCount;
            List<Invocation> due = invokes.Where(i => i.due <= now + 1e-6 && i.order < madeBefore)
                .OrderBy(i => i.due).ThenBy(i => i.order).ToList();
            foreach (Invocation invocation in due)
            {
                invokes.Remove(invocation);
                if (invocation.target.destroyed) continue;
                if (Find(invocation.target.GetType(), invocation.method, 0) == null)
                    Debug.Log("Trying to Invoke method: " + invocation.target.GetType().Name + "." + invocation.method + " couldn't be called.");
                else
                    Call(invocation.target, invocation.method);
            }
        }

        /// <summary>
        /// Unity needs a Rigidbody and a trigger collider and sends the message to the scripts on
        /// both objects; here there is neither check, and only the first object's scripts receive
        /// it.
        /// </summary>
        static void Contact(string message, GameObject trigger, GameObject other)
        {
            if (!Live(trigger) || !Live(other) || !trigger.activeInHierarchy || !other.activeInHierarchy) return;
            Collider mine = trigger.components.OfType<Collider>().FirstOrDefault(c => c.enabled);
            Collider theirs = other.components.OfType<Collider>().FirstOrDefault(c => c.enabled);
            if (mine == null || theirs == null) return;
            foreach (MonoBehaviour mb in trigger.components.OfType<MonoBehaviour>().ToList())
                Call(mb, message, theirs);
        }

        static MethodInfo Find(Type type, string name, int parameters)
        {
            for (; type != null && type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(AnyInstance).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
                if (method != null) return method;
            }
            return null;
        }

        static void Call(MonoBehaviour target, string name, params object[] args)
        {
            MethodInfo method = Find(target.GetType(), name, args.Length);
            if (method == null) return;
            try
            {
                method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                Errors.Add(e.InnerException);
            }
        }

        static void DestroyMarked()
        {
            foreach (GameObject go in objects.ToList())
            {
                if (go.toDestroy || (go.transform.parent != null && go.transform.parent.gameObject.destroyed)) Remove(go);
                else foreach (Component c in go.components.Where(c => c.toDestroy).ToList())
                {
                    c.destroyed = true;
                    go.components.Remove(c);
                }
            }
            objects.RemoveAll(go => go.destroyed);
            invokes.RemoveAll(i => i.target.destroyed);
        }

        static void Remove(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
        }

        static void LoadScene()
        {
            if (sceneToLoad == null) return;
            string scene = sceneToLoad;
            sceneToLoad = null;
            foreach (GameObject go in objects.Where(go => !go.kept)) Remove(go);
            objects.RemoveAll(go => go.destroyed);
            invokes.RemoveAll(i => i.target.destroyed);
            Application.loadedLevelName = scene;
            if (Scenes.TryGetValue(scene, out Action build)) build();
            else Debug.LogWarning("Scene '" + scene + "' has no builder in Engine.Scenes");
        }
    }
}
