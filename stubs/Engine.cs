// Stand-in for the Unity engine's core: objects, components, lifecycle, scenes, and Host, the host's handle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;
        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return o is Object x ? this == x : o == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }

        internal Object Copy() { return (Object)MemberwiseClone(); }

        public static void Destroy(Object o, float t = 0f) { Host.Destroy(o, t); }
        public static void DontDestroyOnLoad(Object o)
        {
            // Marks the root of the given object to be kept, so a child or a component on it keeps
            // its whole hierarchy. Unity keeps only root objects this way and warns for others.
            GameObject go = o as GameObject ?? ((Component)o).gameObject;
            go.transform.root.gameObject.keep = true;
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Host.Instantiate(original, position, rotation);
        }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true, keep, prefab;
        internal List<Component> components = new List<Component>();
        public Transform transform { get; private set; }

        /// <summary>
        /// The types argument only picks a RectTransform over a Transform. Unlike Unity, no other
        /// listed component is added.
        /// </summary>
        public GameObject(string name = "GameObject", params Type[] types)
        {
            this.name = name;
            transform = types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Host.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && !prefab && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public bool CompareTag(string t) { return tag == t; }

        public void SetActive(bool value)
        {
            if (active == value) return;
            var subtree = Subtree().Select(g => (g, g.activeInHierarchy)).ToList();
            active = value;
            foreach (var (g, was) in subtree)
                if (g.activeInHierarchy != was) Host.ActiveChanged(g, !was);
        }

        internal IEnumerable<GameObject> Subtree()
        {
            yield return this;
            foreach (Transform c in transform.children.ToList())
                foreach (GameObject g in c.gameObject.Subtree()) yield return g;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb)
            {
                Host.behaviours.Add(mb);
                if (activeInHierarchy && !Host.building) Host.Wake(mb);
            }
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>()
        {
            return Subtree().Where(g => g == this || g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        public void SendMessage(string method, object value = null)
        {
            bool received = false;
            foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList()) received |= Host.Call(mb, method, value);
            if (!received) Host.Print("SendMessage " + method + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            // Matches the name exactly and returns the first active match, while Unity also
            // accepts a path with slashes here.
            return Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Host.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject go = new GameObject(type.ToString());
            // Every primitive gets only a BoxCollider and no mesh components. Unity adds a
            // MeshFilter, a MeshRenderer and a collider that fits the shape.
            go.AddComponent<BoxCollider>();
            return go;
        }
    }

    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public bool CompareTag(string t) { return gameObject.tag == t; }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public void SendMessage(string method, object value = null) { gameObject.SendMessage(method, value); }
        internal virtual void Copied() { }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy)
                    Host.Call(mb, value ? "OnEnable" : "OnDisable");
            }
        }
        internal virtual void EngineUpdate() { }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal double wakeAt;
        internal int wakeFrame;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<(string method, double due, float rate)> invokes = new List<(string, double, float)>();
        internal List<Coroutine> routines = new List<Coroutine>();

        internal override void Copied()
        {
            awoken = started = false;
            invokes = new List<(string, double, float)>();
            routines = new List<Coroutine>();
        }

        public void Invoke(string method, float time) { invokes.Add((method, Time.now + time, -1f)); }
        public void InvokeRepeating(string method, float time, float rate) { invokes.Add((method, Time.now + time, rate)); }
        public void CancelInvoke() { invokes.Clear(); }
        public void CancelInvoke(string method) { invokes.RemoveAll(i => i.method == method); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { routine = routine };
            routines.Add(c);
            Host.Step(this, c);
            return c;
        }
        public void StopAllCoroutines() { routines.Clear(); }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localEulerAngles;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = world;
            }
        }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (worldPositionStays) { parent = p; return; }
            Vector3 local = localPosition;
            parent = p;
            localPosition = local;
        }
        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int i) { return children[i]; }
        /// <summary>
        /// Looks only at direct children by exact name, while Unity's Transform.Find also follows
        /// slash-separated paths.
        /// </summary>
        public Transform Find(string n) { return children.FirstOrDefault(c => c.name == n); }

        public Vector3 position
        {
            // World position is the parent's position plus the local one, ignoring the parent's
            // rotation and scale, which Unity applies.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }
        public Vector3 eulerAngles
        {
            // Angles are added and returned as they are, not wrapped into 0 to 360 as Unity
            // returns them, so a steadily turning object's angle keeps growing here.
            get { return parentTransform == null ? localEulerAngles : parentTransform.eulerAngles + localEulerAngles; }
            set { localEulerAngles = parentTransform == null ? value : value - parentTransform.eulerAngles; }
        }
        public Quaternion rotation
        {
            get { return new Quaternion { euler = eulerAngles }; }
            set { eulerAngles = value.euler; }
        }
        public Vector3 forward
        {
            get
            {
                float x = eulerAngles.x * Mathf.Deg2Rad, y = eulerAngles.y * Mathf.Deg2Rad;
                return new Vector3(Mathf.Sin(y) * Mathf.Cos(x), -Mathf.Sin(x), Mathf.Cos(y) * Mathf.Cos(x));
            }
        }
        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 point)
        {
            Vector3 d = point - position;
            float flat = Mathf.Sqrt(d.x * d.x + d.z * d.z);
            eulerAngles = new Vector3(-Mathf.Atan2(d.y, flat) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0f);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }

    /// <summary>The host's handle: it registers scenes, loads one, and runs frames.</summary>
    public static class Host
    {
        public const float FrameTime = 0.02f;
        public static Action<string> Print = Console.WriteLine;
        public static List<string> Errors = new List<string>();
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<string> scenes = new List<string>();
        static Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static bool building;
        internal static int frame;
        internal static string sceneName = "";
        static string pendingScene;
        static List<Object> doomed = new List<Object>();
        static List<(Object o, double due)> doomedLater = new List<(Object, double)>();

        public static IEnumerable<GameObject> Roots { get { return objects.Where(g => g.transform.parent == null).ToList(); } }

        public static void AddScene(string name, Action build)
        {
            scenes.Add(name);
            builders[name] = build;
        }

        /// <summary>Loads a scene as the editor's Play would: nothing of the last run is kept but PlayerPrefs.</summary>
        public static void Load(string name)
        {
            if (!builders.ContainsKey(name)) throw new ArgumentException("No scene named " + name);
            foreach (GameObject g in objects.ToList()) g.keep = false;
            Time.timeScale = 1f;
            AudioListener.pause = false;
            AudioListener.volume = 1f;
            pendingScene = name;
            EndFrame();
        }

        internal static void LoadLater(string name)
        {
            if (!builders.ContainsKey(name)) throw new ArgumentException("Scene '" + name + "' is not in the build");
            pendingScene = name;
        }

        public static void Run(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < frames; i++) Frame();
        }

        static void Frame()
        {
            frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.now += Time.deltaTime;
            foreach (MonoBehaviour mb in behaviours.ToList())
                if (!mb.started && Live(mb)) { mb.started = true; Call(mb, "Start"); }
            // FixedUpdate runs exactly once per frame, and not at all while timeScale is 0. Unity
            // runs it on its own fixed step, which may be zero or several times in a frame.
            if (Time.timeScale > 0f)
                foreach (MonoBehaviour mb in behaviours.ToList()) if (Live(mb)) Call(mb, "FixedUpdate");
            foreach (MonoBehaviour mb in behaviours.ToList()) if (Live(mb) && mb.started) Call(mb, "Update");
            foreach (GameObject g in objects.ToList())
                if (g.activeInHierarchy)
                    foreach (Behaviour b in g.components.OfType<Behaviour>().ToList())
                        if (!(b is MonoBehaviour) && b.enabled) b.EngineUpdate();
            foreach (MonoBehaviour mb in behaviours.ToList())
            {
                foreach (var inv in mb.invokes.ToList())
                {
                    if (mb.destroyed || Time.now + 1e-6 < inv.due || !mb.invokes.Remove(inv)) continue;
                    if (inv.rate >= 0) mb.invokes.Add((inv.method, inv.due + inv.rate, inv.rate));
                    Call(mb, inv.method);
                }
                foreach (Coroutine c in mb.routines.ToList())
                    if (!mb.destroyed && mb.routines.Contains(c) && Time.now + 1e-6 >= c.wakeAt && frame >= c.wakeFrame) Step(mb, c);
            }
            foreach (var d in doomedLater.ToList())
                if (Time.now + 1e-6 >= d.due) { doomedLater.Remove(d); doomed.Add(d.o); }
            EndFrame();
        }

        /// <summary>What the end of a frame does: pending destroys, then a pending scene load.</summary>
        public static void EndFrame()
        {
            while (doomed.Count > 0)
            {
                Object o = doomed[0];
                doomed.RemoveAt(0);
                DestroyNow(o);
            }
            if (pendingScene == null) return;
            string name = pendingScene;
            pendingScene = null;
            foreach (GameObject g in Roots) if (!g.keep) DestroyNow(g);
            doomedLater.RemoveAll(d => d.o.destroyed);
            sceneName = name;
            Print("-- scene " + name);
            int first = behaviours.Count;
            building = true;
            try { builders[name](); }
            finally { building = false; }
            foreach (MonoBehaviour mb in behaviours.Skip(first).ToList())
                if (!mb.destroyed && !mb.awoken && mb.gameObject.activeInHierarchy) Wake(mb);
        }

        static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy; }

        internal static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
            if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
        }

        internal static void ActiveChanged(GameObject g, bool nowActive)
        {
            if (building) return;
            foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
            {
                if (nowActive) Wake(mb);
                else if (mb.awoken)
                {
                    mb.routines.Clear();
                    if (mb.enabled) Call(mb, "OnDisable");
                }
            }
        }

        internal static void Destroy(Object o, float t)
        {
            if (o is null) return;
            if (t > 0f) doomedLater.Add((o, Time.now + t));
            else doomed.Add(o);
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (GameObject s in g.Subtree().ToList())
                {
                    foreach (Component c in s.components.ToList()) DestroyNow(c);
                    s.destroyed = true;
                    objects.Remove(s);
                }
                g.transform.parent = null;
            }
            else if (o is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    if (mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnDisable");
                    behaviours.Remove(mb);
                    mb.routines.Clear();
                    mb.invokes.Clear();
                }
                if (!(c is Transform)) c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else o.destroyed = true;
        }

        internal static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = Clone(source, map);
            copy.name = source.name + "(Clone)";
            foreach (Component c in map.Values.OfType<Component>())
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object v && map.TryGetValue(v, out Object mapped)) f.SetValue(c, mapped);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            if (!building)
                foreach (GameObject g in copy.Subtree().ToList())
                    if (g.activeInHierarchy) ActiveChanged(g, true);
            return (T)(original is GameObject ? copy : map[original]);
        }

        static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
            go.tag = source.tag;
            go.active = source.active;
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localEulerAngles = source.transform.localEulerAngles;
            go.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component copy = (Component)c.Copy();
                copy.gameObject = go;
                copy.Copied();
                go.components.Add(copy);
                if (copy is MonoBehaviour mb) behaviours.Add(mb);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children)
                Clone(child.gameObject, map).transform.SetParent(go.transform, false);
            return go;
        }

        /// <summary>Makes a prefab: an object kept out of the scene, for Instantiate to copy.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name);
            go.prefab = true;
            return go;
        }

        internal static void Step(MonoBehaviour mb, Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (!more) { mb.routines.Remove(c); return; }
            c.wakeFrame = frame + 1;
            // Only WaitForSeconds, in scaled time, sets a delay. Any other yielded value,
            // including a nested IEnumerator or a Coroutine, waits one frame, while Unity waits
            // for the nested routine to finish.
            c.wakeAt = c.routine.Current is WaitForSeconds w ? Time.now + w.seconds : 0;
        }

        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static bool Call(MonoBehaviour mb, string name, object value = null)
        {
            Type type = mb.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; m == null && t != null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                methods[(type, name)] = m;
            }
            if (m == null) return false;
            try
            {
                object result = m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { value } : null);
                if (result is IEnumerator e) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Report(e.InnerException); }
            return true;
        }

        static void Report(Exception e)
        {
            Errors.Add(e.ToString());
            Print(e.GetType().Name + ": " + e.Message);
        }
    }
}
