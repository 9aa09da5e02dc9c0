// Stand-in for the Unity engine (namespace UnityEngine): not Unity, and no physics or rendering
// engine. It holds only the members that the scripts in src/ and the example call, doing the work
// that they rest on: messages and coroutines on a fixed engine clock, object lifetime and
// Instantiate, Find and tags, raycasts against box colliders, gravity that comes to rest on solids,
// trigger enter and exit, input fed by the host, an orthographic Camera.main, IMGUI that records
// what it draws and answers a click, LoadLevel through scene builders that the host registers, and
// PlayerPrefs kept in a plain file. The host (the example) drives it through the Engine class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        // Equal within Unity's tolerance, as Move_Left_ compares positions.
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return d.x * d.x + d.y * d.y + d.z * d.z < 9.99999944E-11f;
        }
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object o) => o is Vector3 v && this == v;
        public override int GetHashCode() => (x, y, z).GetHashCode();
        public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
    }

    /// <summary>
    /// Quaternion has no fields and no identity here, unlike Unity's. No rotation is stored or
    /// applied anywhere.
    /// </summary>
    public struct Quaternion { }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
        public override string ToString() => $"({x:0},{y:0} {width:0}x{height:0})";
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform => collider.transform;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position, deltaPosition;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The attribute is ignored in this stub, whereas Unity adds the required component when
        /// the script is added.
        /// </summary>
        public RequireComponent(Type type) { }
    }

    public class Object
    {
        string objectName;
        internal bool destroyed;
        public virtual string name { get => objectName; set => objectName = value; }

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aGone = (object)a == null || a.destroyed, bGone = (object)b == null || b.destroyed;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().FullName + ")";

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj)
        {
            // Only a GameObject is queued, so destroying a component does nothing here. In Unity
            // that removes the component.
            if (obj is GameObject g && !g.destroyed) Engine.destroyQueue.Add(g);
        }

        /// <summary>
        /// The rotation argument is dropped.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position);
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }
    public class GUIStyle { }
    public class GUISkin { public GUIStyle window; }
    public class Material { public Texture mainTexture; }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public AudioSource audio => gameObject.audio;
        public Animation animation => gameObject.animation;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        // A disabled component gets no Start, FixedUpdate, Update or OnGUI; enabling sends OnEnable.
        public bool enabled
        {
            get => isEnabled;
            set
            {
                // Turning a behaviour off sends nothing in this stub, whereas Unity sends
                // OnDisable.
                bool wake = value && !isEnabled && awoken && gameObject.activeInHierarchy;
                isEnabled = value;
                if (wake) Engine.Send(this, "OnEnable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Only WaitForSeconds delays a coroutine here. Yielding anything else, a Coroutine
        /// included, resumes it on the next frame instead of waiting for that coroutine to finish
        /// as Unity does.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPosition;
        public Quaternion rotation;

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        // Children follow their parent; the world position stays where it was.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 at = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = at;
            }
        }

        /// <summary>
        /// The direction comes back unchanged, since no rotation exists, whereas Unity rotates it
        /// by the transform.
        /// </summary>
        public Vector3 TransformDirection(Vector3 direction) => direction;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
        internal override Component Copy()
        {
            var copy = (Renderer)base.Copy();
            copy.material = new Material { mainTexture = material.mainTexture };
            return copy;
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 center;
        /// <summary>
        /// Bounds ignore rotation and scale, and center and size live on every collider rather than
        /// only on BoxCollider.
        /// </summary>
        public Vector3 size = new Vector3(1, 1, 1);
        internal Vector3 min => transform.position + center - size * 0.5f;
        internal Vector3 max => transform.position + center + size * 0.5f;
    }

    public class BoxCollider : Collider { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    // No sound: what plays is printed.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public void Play() => Engine.Log("sound: " + (clip == null ? name : clip.name));
        public void PlayOneShot(AudioClip clip)
        {
            if (clip != null) Engine.Log("sound: " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    // Animations and particles are recorded, not shown.
    public class Animation : Behaviour
    {
        public int plays;
        public void Play() => plays++;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
    }

    // An orthographic camera looking along +z: world +x is screen right.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public static Camera main => Engine.Live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Ray ScreenPointToRay(Vector3 position)
        {
            float unit = Screen.height / (2f * orthographicSize);
            Vector3 offset = new Vector3((position.x - Screen.width / 2f) / unit, (position.y - Screen.height / 2f) / unit, 0);
            return new Ray(transform.position + offset, new Vector3(0, 0, 1));
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool isActive = true, prefab;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool active
        {
            get => isActive;
            set
            {
                bool was = activeInHierarchy;
                isActive = value;
                Engine.Activated(this, was);
            }
        }

        public bool activeInHierarchy => isActive && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActiveRecursively(bool state)
        {
            active = state;
            foreach (var child in transform.children.ToList()) child.gameObject.SetActiveRecursively(state);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake or OnEnable is sent here, whereas Unity calls Awake at once when a script
            // is added to an active object. In this stub, scripts are woken only when a scene
            // loads, an object is activated or a clone is made.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        /// <summary>
        /// When there is no Renderer, one is added and returned, whereas Unity's renderer property
        /// gives null.
        /// </summary>
        public Renderer renderer => GetComponent<Renderer>() ?? AddComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();

        public void SendMessage(string methodName) => Engine.SendMessage(this, methodName);

        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log(message == null ? "Null" : message.ToString());
    }

    public static class Mathf
    {
        public static float Clamp01(float value) => value < 0 ? 0 : value > 1 ? 1 : value;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Time
    {
        /// <summary>
        /// Each frame is exactly one fixed step, so deltaTime is always 0.02, and Update and
        /// FixedUpdate run once per frame.
        /// </summary>
        public static float deltaTime => Engine.step;
        public static float time => (float)Engine.now;
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed at 1280 by 720 rather than read from a display.
        /// </summary>
        public static int width = 1280, height = 720;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static void LoadLevel(int index) => Engine.pendingLoad = index;
        public static void LoadLevel(string name)
        {
            int index = Engine.scenes.FindIndex(s => s.name == name);
            if (index < 0) Engine.Log("no scene named " + name);
            else Engine.pendingLoad = index;
        }
        /// <summary>
        /// The URL is only logged and nothing is opened.
        /// </summary>
        public static void OpenURL(string url) => Engine.Log("url: " + url);
    }

    // Kept in a plain file of name=value lines, so progress survives a restart.
    public static class PlayerPrefs
    {
        public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
        static Dictionary<string, int> values;
        static string loadedFrom;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values != null && loadedFrom == path) return values;
                loadedFrom = path;
                values = File.Exists(path)
                    ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                    : new Dictionary<string, int>();
                return values;
            }
        }

        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

        /// <summary>
        /// Every SetInt rewrites the whole file at once, whereas Unity writes its preferences on
        /// Save or quit.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    // Fed by the host through Engine; one-frame state is cleared after each frame.
    public static class Input
    {
        internal static readonly HashSet<string> keys = new HashSet<string>();
        internal static bool mouseDown, mouseUp;
        public static Vector3 mousePosition;
        public static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyDown(string name) => keys.Contains(name);
        /// <summary>
        /// Only button 0 is fed, so any other button always reads false.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
    }

    public static class Physics
    {
        const float Gravity = 9.81f, Eps = 1e-3f;

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) => Raycast(origin, direction, out _, maxDistance);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);

        // Active colliders, triggers included; a ray does not hit the collider it starts in.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float best = float.MaxValue;
            foreach (var c in Colliders())
            {
                float near = float.MinValue, far = float.MaxValue;
                Vector3 lo = c.min, hi = c.max;
                bool inside = true, miss = false;
                for (int axis = 0; axis < 3; axis++)
                {
                    float o = Get(origin, axis), d = Get(direction, axis), a = Get(lo, axis), b = Get(hi, axis);
                    inside &= o > a + Eps && o < b - Eps;
                    if (Math.Abs(d) < 1e-9f) { miss |= o < a || o > b; continue; }
                    float t1 = (a - o) / d, t2 = (b - o) / d;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (inside || miss || near > far || near < 0 || near > maxDistance || near >= best) continue;
                best = near;
                hitInfo = new RaycastHit { collider = c };
            }
            return hitInfo.collider != null;
        }

        static float Get(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;

        internal static IEnumerable<Collider> Colliders() => Engine.Live().SelectMany(g => g.components.OfType<Collider>());

        // Faces that only touch do not overlap.
        static bool Overlap(Collider a, Collider b, bool vertical = true) =>
            a.min.x < b.max.x - Eps && b.min.x < a.max.x - Eps && a.min.z < b.max.z - Eps && b.min.z < a.max.z - Eps
            && (!vertical || a.min.y < b.max.y - Eps && b.min.y < a.max.y - Eps);

        // Gravity in the fixed step; a falling body comes to rest on the solid collider below it.
        internal static void Step()
        {
            foreach (var body in Engine.Live().SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
            {
                Vector3 v = body.velocity, at = body.transform.position;
                v.y -= Gravity * Engine.step;
                float fall = v.y * Engine.step;
                var own = body.GetComponent<Collider>();
                body.transform.position = at + v * Engine.step;
                if (own != null && v.y < 0)
                {
                    float bottom = own.min.y - fall, rest = float.MinValue;
                    foreach (var c in Colliders())
                        if (!c.isTrigger && c.gameObject != body.gameObject && Overlap(own, c, false) && c.max.y <= bottom + Eps && c.max.y > bottom + fall - Eps)
                            rest = Math.Max(rest, c.max.y);
                    if (rest > float.MinValue)
                    {
                        body.transform.position = new Vector3(body.transform.position.x, at.y + rest - bottom, body.transform.position.z);
                        v.y = 0;
                    }
                }
                body.velocity = v;
            }
        }

        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        // OnTriggerEnter and OnTriggerExit go to both objects when a trigger and a collider whose
        // object has a Rigidbody begin or stop overlapping.
        internal static void Triggers()
        {
            var colliders = Colliders().ToList();
            var now = new HashSet<(Collider, Collider)>();
            foreach (var a in colliders.Where(c => c.rigidbody != null))
                foreach (var b in colliders)
                    if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && Overlap(a, b) && !now.Contains((b, a)))
                        now.Add((a, b));
            foreach (var (a, b) in now.Where(p => !touching.Contains(p) && !touching.Contains((p.Item2, p.Item1))))
            {
                Engine.SendMessage(a.gameObject, "OnTriggerEnter", b);
                Engine.SendMessage(b.gameObject, "OnTriggerEnter", a);
            }
            foreach (var (a, b) in touching.Where(p => !now.Contains(p) && !now.Contains((p.Item2, p.Item1)) && p.Item1 != null && p.Item2 != null))
            {
                Engine.SendMessage(a.gameObject, "OnTriggerExit", b);
                Engine.SendMessage(b.gameObject, "OnTriggerExit", a);
            }
            touching = now;
        }

        internal static void Clear() => touching.Clear();
    }

    // IMGUI, run once a frame: records what it draws and answers a click.
    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static bool enabled = true;
        public static Color color = Color.white;
        public static int depth;
        static GUISkin currentSkin;
        public static GUISkin skin { get => currentSkin ??= new GUISkin(); set => currentSkin = value; }

        internal static Vector2? click, press;
        static Vector2 offset;
        static Rect? clip;

        internal static void Reset()
        {
            enabled = true;
            color = Color.white;
            depth = 0;
            currentSkin = null;
        }

        static Rect Record(string kind, Rect rect, string text)
        {
            rect.x += offset.x;
            rect.y += offset.y;
            Engine.drawn.Add($"{kind} \"{text}\" {rect}{(enabled ? "" : " disabled")}");
            return rect;
        }

        // The first enabled button of the frame that the click falls in takes it.
        static bool Take(Rect rect)
        {
            if (!enabled || click == null || !rect.Contains(click.Value) || clip != null && !clip.Value.Contains(click.Value)) return false;
            click = null;
            return true;
        }

        /// <summary>
        /// The style is ignored. The button answers on the frame the mouse goes down, whereas
        /// Unity's GUI.Button returns true when the mouse is released over it.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style) => Take(Record("Button", position, text));
        public static bool Button(Rect position, Texture image, GUIStyle style) => Take(Record("Button", position, image?.name));
        public static void Label(Rect position, string text, GUIStyle style) => Record("Label", position, text);
        public static void DrawTexture(Rect position, Texture image) => Record("Texture", position, image?.name);

        // A click in the slider sets its value, whether or not a button took the click.
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            Rect at = Record("Slider", position, value.ToString());
            // A press sets the value from its x position only, with no dragging. For example, a
            // press at the slider's midpoint on a 0 to 1 range gives 0.5.
            return enabled && press != null && at.Contains(press.Value) ? leftValue + (press.Value.x - at.x) / at.width * (rightValue - leftValue) : value;
        }

        // Calls its function at once, with rects relative to the window and clipped to it; what
        // the function sets GUI.enabled to stays inside the window.
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            bool wasEnabled = enabled;
            clip = Record("Window", clientRect, text);
            offset = new Vector2(clientRect.x, clientRect.y);
            func(id);
            enabled = wasEnabled;
            offset = default;
            clip = null;
            return clientRect;
        }
    }

    // What the Unity player does: the frame loop, scenes, input and output. Called by the host.
    public static class Engine
    {
        public const float step = 0.02f;
        internal static long frame;
        internal static double now => frame * (double)step;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static int? pendingLoad;
        internal static readonly List<string> drawn = new List<string>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<string> faults = new HashSet<string>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>Every line printed: logs, sounds, URLs opened and scenes loaded.</summary>
        public static readonly List<string> Lines = new List<string>();
        public static Action<string> Output = Console.WriteLine;
        /// <summary>What OnGUI drew in the last frame.</summary>
        public static IReadOnlyList<string> Drawn => drawn;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double wake;
            public bool done;
        }

        public static void Log(string line)
        {
            Lines.Add(line);
            Output?.Invoke(line);
        }

        public static void AddScene(string name, Action build) => scenes.Add((name, build));
        public static void ClearScenes() => scenes.Clear();

        /// <summary>Keeps a prefab out of the scene: not updated, not found.</summary>
        public static GameObject Prefab(GameObject prefab)
        {
            prefab.prefab = true;
            objects.Remove(prefab);
            foreach (var child in prefab.transform.children) Prefab(child.gameObject);
            return prefab;
        }

        /// <summary>The scene's live, active objects.</summary>
        public static IEnumerable<GameObject> Live() => objects.Where(g => g.activeInHierarchy).ToList();

        /// <summary>Replaces the scene with the one the host registered at this index.</summary>
        public static void Load(int index)
        {
            foreach (var g in objects) Gone(g);
            objects.Clear();
            destroyQueue.Clear();
            routines.Clear();
            Physics.Clear();
            pendingLoad = null;
            Application.loadedLevel = index;
            Log("loaded: " + scenes[index].name);
            scenes[index].build();
            foreach (var g in Live()) Wake(g);
        }

        public static void Step()
        {
            foreach (var c in Behaviours(false).Where(c => c.awoken && !c.started))
            {
                c.started = true;
                Send(c, "Start");
            }
            SendAll("FixedUpdate");
            Physics.Step();
            Physics.Triggers();
            if (Input.mouseDown) MouseMessage("OnMouseDown");
            MouseMessage("OnMouseOver");
            SendAll("Update");
            foreach (var r in routines.ToList())
                if (!r.done && now >= r.wake - 1e-6) Advance(r);
            routines.RemoveAll(r => r.done);
            drawn.Clear();
            GUI.click = GUI.press = Input.mouseDown ? new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y) : (Vector2?)null;
            SendAll("OnGUI");
            foreach (var g in destroyQueue.ToList()) Destroyed(g);
            destroyQueue.Clear();
            routines.RemoveAll(r => r.owner.destroyed);
            if (pendingLoad is int level) Load(level);
            Input.keys.Clear();
            Input.mouseDown = Input.mouseUp = false;
            Input.touches = new Touch[0];
            frame++;
        }

        public static void Wait(float seconds)
        {
            for (long end = frame + (long)Math.Round(seconds / step); frame < end;) Step();
        }

        /// <summary>A click at a screen point, origin top left: a frame with the button down, then one with it up.</summary>
        public static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, Screen.height - y, 0);
            Input.mouseDown = true;
            Step();
            Input.mouseUp = true;
            Step();
        }

        /// <summary>A key as Input.GetKeyDown names it, down for one frame.</summary>
        public static void Key(string name)
        {
            Input.keys.Add(name);
            Step();
        }

        /// <summary>A touch that begins at a screen point (origin top left), moves by dx, dy, and ends.</summary>
        public static void Swipe(float x, float y, float dx, float dy)
        {
            var start = new Vector2(x, Screen.height - y);
            var end = new Vector2(start.x + dx, start.y - dy);
            Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = start } };
            Step();
            Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = end, deltaPosition = new Vector2(dx, -dy) } };
            Step();
            Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = end } };
            Step();
        }

        static IEnumerable<MonoBehaviour> Behaviours(bool started) =>
            Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(c => c.enabled && (!started || c.started)).ToList();

        static void SendAll(string message)
        {
            foreach (var c in Behaviours(true))
            {
                if (c.destroyed || !c.gameObject.activeInHierarchy) continue;
                if (message == "OnGUI") GUI.Reset();
                Send(c, message);
            }
        }

        static void MouseMessage(string message)
        {
            var camera = Camera.main;
            if (camera != null && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out RaycastHit hit, float.MaxValue))
                SendMessage(hit.collider.gameObject, message);
        }

        internal static void SendMessage(GameObject g, string message, params object[] args)
        {
            foreach (var c in g.components.OfType<MonoBehaviour>().ToList()) Send(c, message, args);
        }

        /// <summary>Calls a message by reflection; one that returns IEnumerator starts a coroutine.
        /// An exception is logged (once for each script, message and kind) and the frame goes on.</summary>
        internal static void Send(Component c, string message, params object[] args)
        {
            var key = (c.GetType(), message, args.Length);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = c.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                    .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
            if (method == null) return;
            try
            {
                if (method.Invoke(c, args) is IEnumerator routine) StartCoroutine((MonoBehaviour)c, routine);
            }
            catch (TargetInvocationException e)
            {
                Fault(c, message, e.InnerException);
            }
        }

        static void Fault(Component c, string where, Exception e)
        {
            string line = $"{e.GetType().Name} in {c.GetType().Name}.{where}: {e.Message}";
            if (faults.Add(line)) Log(line);
        }

        /// <summary>Runs at once up to the first yield; WaitForSeconds resumes on the engine clock.</summary>
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Advance(r);
            return new Coroutine();
        }

        static void Advance(Routine r)
        {
            try
            {
                r.done = !r.body.MoveNext();
            }
            catch (Exception e)
            {
                r.done = true;
                Fault(r.owner, "coroutine", e);
            }
            r.wake = now + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        /// <summary>Awake once, then OnEnable, for the scripts of an object that became active.</summary>
        static void Wake(GameObject g)
        {
            foreach (var c in g.components.OfType<MonoBehaviour>().ToList())
            {
                if (!c.awoken)
                {
                    c.awoken = true;
                    Send(c, "Awake");
                }
                if (c.enabled) Send(c, "OnEnable");
            }
        }

        // Coroutines stop when their object is deactivated; OnEnable comes when it is active again.
        internal static void Activated(GameObject g, bool was)
        {
            bool active = g.activeInHierarchy;
            if (was == active || g.prefab || !objects.Contains(g)) return;
            if (active)
                foreach (var o in Tree(g).Where(o => o.activeInHierarchy)) Wake(o);
            else
                foreach (var r in routines.Where(r => !r.owner.gameObject.activeInHierarchy)) r.done = true;
        }

        static IEnumerable<GameObject> Tree(GameObject g) => new[] { g }.Concat(g.transform.children.SelectMany(c => Tree(c.gameObject)));

        static void Gone(GameObject g)
        {
            g.destroyed = true;
            foreach (var c in g.components) c.destroyed = true;
        }

        static void Destroyed(GameObject g)
        {
            foreach (var o in Tree(g).ToList())
            {
                Gone(o);
                objects.Remove(o);
            }
            g.transform.parent = null;
        }

        /// <summary>Clones an object and its children as "Name(Clone)"; references inside the clone
        /// point at its own parts; Awake and OnEnable run at once.</summary>
        internal static Object Clone(Object original, Vector3 position)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var root = Copy(source, null, map);
            root.name = source.name + "(Clone)";
            root.transform.position = position;
            foreach (var c in map.Values.OfType<Component>().Where(c => !(c is Transform)))
                for (var type = c.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        if (field.GetValue(c) is Object o && map.TryGetValue(o, out var mine))
                            field.SetValue(c, mine);
            if (root.activeInHierarchy)
                foreach (var g in Tree(root).Where(g => g.activeInHierarchy)) Wake(g);
            return map[original];
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, isActive = source.isActive };
            copy.transform.parentTransform = parent;
            parent?.children.Add(copy.transform);
            copy.transform.localPosition = source.transform.localPosition;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (var c in source.components.Where(c => !(c is Transform)))
            {
                var clone = c.Copy();
                clone.gameObject = copy;
                clone.awoken = clone.started = false;
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (var child in source.transform.children) Copy(child.gameObject, copy.transform, map);
            return copy;
        }
    }
}
