// Stand-in for the Unity engine's player loop, scene loading and screen, and the host's handle on them.
// Unity itself is not rebuilt: this runs the scripts' messages, Invoke, Destroy and LoadScene by the
// rules the scripts rely on, and writes what the player would see as lines of a log.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        sealed class Pending
        {
            public MonoBehaviour target;
            public MethodInfo method;
            public double due;
            public int frame;
        }

        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Pending> invokes = new List<Pending>();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static string pendingScene;
        static bool building;

        /// <summary>The screen: every line the game has shown since the last Reset.</summary>
        public static readonly List<string> Log = new List<string>();
        public static event Action<string> Logged;
        /// <summary>Apps installed on the stand-in phone, by package name.</summary>
        public static readonly HashSet<string> InstalledPackages = new HashSet<string>();
        public static bool QuitRequested { get; internal set; }
        public static int FrameCount { get; private set; }
        public static IEnumerable<GameObject> Objects => objects.Where(o => !o.destroyed);

        /// <summary>Starts the game afresh, as a new run of the app on the same phone would.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToList())
                go.destroyed = true;
            objects.Clear();
            behaviours.Clear();
            invokes.Clear();
            pendingDestroy.Clear();
            scenes.Clear();
            Log.Clear();
            Logged = null;
            InstalledPackages.Clear();
            pendingScene = null;
            QuitRequested = false;
            FrameCount = 0;
            Time.Reset();
            PlayerPrefs.DeleteAll();
            Application.Reset();
            QualitySettings.vSyncCount = 1;
            AudioListener.pause = false;
            AudioListener.volume = 1f;
            Advertisements.Advertisement.Reset();
        }

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>Loads a scene at once, as the player does with the first scene of the build.</summary>
        public static void LoadScene(string name) => Load(name);

        public static void Write(string line)
        {
            if (building)
                return;
            Log.Add(line);
            Logged?.Invoke(line);
        }

        public static void Error(Exception e) => Write("error: " + e.GetType().Name + ": " + e.Message);

        /// <summary>Runs frames for the given seconds, 60 a second whatever the time scale.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds * 60); i > 0; i--)
                Frame();
        }

        public static void Frame()
        {
            FrameCount++;
            Time.Advance();
            foreach (var mb in behaviours.ToList())
                if (mb.live && !mb.started)
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
            RunInvokes();
            // FixedUpdate runs exactly once per frame here, while Unity runs it on its own fixed
            // timestep, which can mean no call or several calls in one frame.
            Phase("FixedUpdate");
            foreach (var body in Live<Rigidbody>().Where(b => b.gameObject.activeInHierarchy))
                body.Step();
            Phase("Update");
            Phase("LateUpdate");
            Render();
            ProcessDestroys();
            if (pendingScene != null)
            {
                var name = pendingScene;
                pendingScene = null;
                Load(name);
                ProcessDestroys();
            }
        }

        /// <summary>Calls a method of a script as the game would, logging what it throws.</summary>
        public static void Call(object target, MethodInfo method, params object[] args)
        {
            try
            {
                method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Error(e.InnerException);
            }
        }

        /// <summary>Sends a trigger message (OnTriggerEnter, Stay, Exit) to the scripts on target's object.</summary>
        public static bool Trigger(string message, Component target, Collider other)
        {
            // Only the target's scripts hear the message. Unity also sends it to the other
            // collider's scripts and needs a Rigidbody on one of the two, and neither happens
            // here.
            var go = target.gameObject;
            var own = go.GetComponent<Collider>();
            if (!go.activeInHierarchy || (own != null && !own.enabled))
                return false;
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                Send(mb, message, other);
            return true;
        }

        internal static IEnumerable<T> Live<T>() => objects.ToList().SelectMany(o => o.components.ToList()).OfType<T>();

        internal static void Register(GameObject go) => objects.Add(go);

        internal static void Added(Component component)
        {
            if (component is not MonoBehaviour mb)
                return;
            behaviours.Add(mb);
            if (!building && mb.gameObject.activeInHierarchy)
                Wake(mb);
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            if (building)
                return;
            if (nowActive)
                Wake(go);
            else
                Sleep(go);
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (building || !mb.gameObject.activeInHierarchy)
                return;
            if (mb.enabled)
                Wake(mb);
            else
                Disable(mb);
        }

        internal static void Invoke(MonoBehaviour mb, string name, float delay)
        {
            var method = mb.GetType().GetMethod(name, AnyInstance, null, Type.EmptyTypes, null);
            if (method == null)
            {
                Write("error: Invoke: " + mb.GetType().Name + "." + name + " is not a method, so it is not called");
                return;
            }
            invokes.Add(new Pending { target = mb, method = method, due = Time.now + delay, frame = FrameCount });
        }

        internal static void CancelInvoke(MonoBehaviour mb, string name) => invokes.RemoveAll(p => p.target == mb && p.method.Name == name);

        internal static void QueueDestroy(Object obj)
        {
            if (obj)
                pendingDestroy.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj)
                return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy)
                    Sleep(go);
                foreach (var child in go.transform.children.ToList())
                    DestroyNow(child.gameObject);
                go.transform.parent = null;
                foreach (var c in go.components)
                    Forget(c);
                go.destroyed = true;
                objects.Remove(go);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb)
                    Disable(mb);
                c.gameObject.components.Remove(c);
                Forget(c);
            }
            else
                obj.destroyed = true;
        }

        internal static void KeepOnLoad(Object target)
        {
            var go = target as GameObject ?? ((Component)target).gameObject;
            while (go.transform.parent != null)
                go = go.transform.parent.gameObject;
            go.keepOnLoad = true;
        }

        internal static void RequestScene(string name) => pendingScene = name;

        static void Load(string name)
        {
            if (!scenes.TryGetValue(name, out var build))
            {
                Write("error: scene \"" + name + "\" is not in the build");
                return;
            }
            foreach (var go in objects.Where(o => o.transform.parent == null && !o.keepOnLoad).ToList())
                DestroyNow(go);
            int first = objects.Count;
            building = true;
            try
            {
                build();
            }
            finally
            {
                building = false;
            }
            Write("scene " + name + " loaded");
            foreach (var go in objects.Skip(first).Where(o => o.transform.parent == null).ToList())
                if (go.activeInHierarchy)
                    Wake(go);
        }

        static void Wake(GameObject go)
        {
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                if (go.activeInHierarchy)
                    Wake(mb);
            foreach (var child in go.transform.children.ToList())
                if (child.gameObject.activeInHierarchy)
                    Wake(child.gameObject);
        }

        // Awake once when the object first comes alive; OnEnable each time an enabled script does.
        static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Send(mb, "Awake");
            }
            if (mb.enabled && !mb.live && !mb.destroyed && mb.gameObject.activeInHierarchy)
            {
                mb.live = true;
                Send(mb, "OnEnable");
            }
        }

        static void Sleep(GameObject go)
        {
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
                Disable(mb);
            foreach (var child in go.transform.children.ToList())
                Sleep(child.gameObject);
        }

        static void Disable(MonoBehaviour mb)
        {
            if (mb.live)
            {
                mb.live = false;
                Send(mb, "OnDisable");
            }
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            if (c is MonoBehaviour mb)
            {
                behaviours.Remove(mb);
                invokes.RemoveAll(p => p.target == mb);
            }
        }

        static void Phase(string message)
        {
            foreach (var mb in behaviours.ToList())
                if (mb.live && mb.started)
                    Send(mb, message);
        }

        static void RunInvokes()
        {
            if (Time.timeScale == 0)
                return;
            var due = invokes.Where(p => p.frame < FrameCount && p.due <= Time.now + 1e-6).OrderBy(p => p.due).ToList();
            foreach (var p in due)
                if (invokes.Remove(p))
                    Call(p.target, p.method);
        }

        static void Render()
        {
            foreach (var camera in Live<Camera>().Where(c => c.enabled && c.gameObject.activeInHierarchy))
                foreach (var mb in camera.gameObject.components.OfType<MonoBehaviour>().ToList())
                    if (mb.live && mb.started && Message(mb.GetType(), "OnRenderImage") != null)
                        Send(mb, "OnRenderImage", new RenderTexture(Screen.width, Screen.height, 24), new RenderTexture(Screen.width, Screen.height, 24));
        }

        static void ProcessDestroys()
        {
            var list = pendingDestroy.ToList();
            pendingDestroy.Clear();
            foreach (var obj in list)
                DestroyNow(obj);
        }

        static MethodInfo Message(Type type, string name)
        {
            if (!messages.TryGetValue((type, name), out var method))
                messages[(type, name)] = method = type.GetMethod(name, AnyInstance);
            return method;
        }

        static void Send(MonoBehaviour mb, string message, params object[] args)
        {
            var method = Message(mb.GetType(), message);
            if (method != null && !mb.destroyed)
                Call(mb, method, args);
        }
    }
}
