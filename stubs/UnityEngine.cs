// Stand-in for the Unity engine (UnityEngine): objects, components, rendering, 2D physics, sound
// and the engine's static services, with the members that the scripts and the start call. Engine.cs
// runs them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        bool destroyed;
        public virtual string name { get; set; }

        public static implicit operator bool(Object o) { return o != null && !o.Destroyed; }
        internal virtual bool Destroyed { get { return destroyed; } }
        internal virtual void Remove() { destroyed = true; }

        /// <summary>
        /// Destruction takes effect at once, so the object tests false right away, unlike Unity,
        /// which destroys it at the end of the frame.
        /// </summary>
        public static void Destroy(Object o) { o.Remove(); }
        public static void DestroyObject(Object o) { Destroy(o); }

        // Clones the object and all its components with their field values, as a prefab instance is made.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.SetActive(original.activeSelf);
            clone.transform.localScale = original.transform.localScale;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            // Only the original's own components are copied, each shallowly by MemberwiseClone,
            // and its child objects are left out. Unity instead clones the whole hierarchy and
            // points references inside it at the copies.
            foreach (var c in original.components.Skip(1))
            {
                var copy = (Component)c.MemberwiseClone();
                copy.destroyed = copy.started = copy.visible = false;
                clone.Add(copy);
            }
            // Awake goes to every clone component even when the clone is inactive, while Unity
            // waits until the object is first active.
            foreach (var c in clone.components) Engine.Awake(c);
            return clone;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool prefab;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            Add(new Transform());
            Engine.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        /// <summary>
        /// No OnEnable or OnDisable is sent here, unlike Unity, which sends them as the object
        /// turns active or inactive.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = Add(new T());
            Engine.Awake(c);
            return c;
        }

        internal T Add<T>(T c) where T : Component
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            return Engine.objects.FirstOrDefault(o => o && o.activeInHierarchy && o.tag == tag);
        }

        internal override void Remove()
        {
            base.Remove();
            foreach (var child in transform.children) child.gameObject.Remove();
        }
    }

    public class Component : Object
    {
        internal bool started, visible;
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public bool CompareTag(string tag) { return gameObject.tag == tag; }
        internal override bool Destroyed { get { return base.Destroyed || gameObject.Destroyed; } }
    }

    public sealed class Transform : Component
    {
        Vector3 _position;
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        // Children keep their offset as the parent moves.
        public Vector3 position
        {
            get { return _position; }
            set
            {
                Vector3 moved = value - _position;
                _position = value;
                foreach (var child in children) child.position += moved;
            }
        }

        public Transform parent
        {
            get { return _parent; }
            set
            {
                if (_parent != null) _parent.children.Remove(this);
                _parent = value;
                if (value != null) value.children.Add(this);
            }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }
        public void StartCoroutine(IEnumerator routine) { Engine.Resume(this, routine); }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Texture : Object { }

    public class Font : Object
    {
        public Font(string name) { this.name = name; }
    }

    public class AudioClip : Object { }

    // A blank placeholder of a given size in world units.
    public class Sprite : Object
    {
        public Sprite(string name, float width, float height)
        {
            this.name = name;
            bounds = new Bounds(Vector3.zero, new Vector3(width, height, 0));
        }
        public Bounds bounds { get; }
    }

    public class Material : Object
    {
        internal Material() { name = "Default-Material"; }
        public Material(Material source) { name = source.name; mainTexture = source.mainTexture; }
        public Texture mainTexture;
    }

    public class Renderer : Behaviour
    {
        public Material material = new Material();
        /// <summary>
        /// material and sharedMaterial are one object here; in Unity, material makes and returns a
        /// per-renderer copy.
        /// </summary>
        public Material sharedMaterial { get { return material; } }
        internal virtual Vector3 size { get { return Vector3.zero; } }

        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.localScale;
                return new Bounds(transform.position, new Vector3(size.x * Math.Abs(s.x), size.y * Math.Abs(s.y), 0));
            }
        }

        public bool isVisible
        {
            get
            {
                Camera cam = Camera.main;
                return enabled && gameObject.activeInHierarchy && cam && cam.view.Intersects(bounds);
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        internal override Vector3 size { get { return sprite == null ? Vector3.zero : sprite.bounds.size; } }
    }

    // Orthographic, looking along +z.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect { get { return (float)Screen.width / Screen.height; } }

        public static Camera main
        {
            get
            {
                GameObject o = GameObject.FindGameObjectWithTag("MainCamera");
                return o ? o.GetComponent<Camera>() : null;
            }
        }

        internal Bounds view { get { return new Bounds(transform.position, new Vector3(2 * orthographicSize * aspect, 2 * orthographicSize, 0)); } }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (2 * p.x / Screen.width - 1) * orthographicSize * aspect,
                c.y + (2 * p.y / Screen.height - 1) * orthographicSize, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(((p.x - c.x) / (orthographicSize * aspect) + 1) * Screen.width / 2,
                ((p.y - c.y) / orthographicSize + 1) * Screen.height / 2, p.z - c.z);
        }
    }

    // Moves its object by velocity each frame, with no gravity.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    // A box of the sprite's size times the object's scale.
    public class Collider2D : Behaviour
    {
        internal Bounds box
        {
            get
            {
                Renderer r = GetComponent<Renderer>();
                return r ? r.bounds : new Bounds(transform.position, Vector3.zero);
            }
        }
    }

    // There is no sound device: a clip that starts prints a line.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("[sound] " + clip.name + (loop ? " plays in a loop" : " plays"));
        }

        public void Pause()
        {
            if (isPlaying) Console.WriteLine("[sound] " + clip.name + " paused");
            isPlaying = false;
        }

        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip shot) { Console.WriteLine("[sound] " + shot.name + " plays once"); }
    }

    public enum KeyCode { Escape = 27 }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    // The host sets the pointer and keys for a frame (Engine.Frame).
    public static class Input
    {
        internal static bool fire1, escapeUp;
        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// Any button name other than Fire1 gives false, unlike Unity, which throws for a name not
        /// set up in the input manager.
        /// </summary>
        public static bool GetButton(string buttonName) { return buttonName == "Fire1" && fire1; }
        public static bool GetKeyUp(KeyCode key) { return key == KeyCode.Escape && escapeUp; }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
        public static float deltaTime { get; internal set; }
    }

    // Kept for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static int GetInt(string key) { int v; return values.TryGetValue(key, out v) ? v : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static void LoadLevel(string name) { Engine.Load(Engine.scenes.FindIndex(s => s.Key == name)); }
        /// <summary>
        /// Loads at once inside the call, whereas Unity completes the load on the next frame.
        /// </summary>
        public static void LoadLevel(int index) { Engine.Load(index); }
        public static void OpenURL(string url) { Console.WriteLine("[device] opens " + url); }

        public static void Quit()
        {
            Console.WriteLine("[app] quits");
            Engine.quit = true;
        }
    }
}
