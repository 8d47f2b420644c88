// Stand-in for the Unity engine (UnityEngine): not Unity, only the members that src/ and the start call.
// Objects live in a plain hierarchy of transforms; Engine is the player's loop (scenes, frames, keys).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>True while the object exists and has not been destroyed, as in Unity.</summary>
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        /// <summary>Takes effect at the end of the frame, as in Unity.</summary>
        public static void Destroy(Object o) => Engine.pending.Add(o);

        /// <summary>Clones a GameObject with its components and children, as a root of the scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be cloned in this stub, where Unity also clones other Objects;
            // and unlike Unity, no Awake or Start runs on the clone.
            var g = ((GameObject)original).Copy(null);
            g.transform.position = position;
            g.transform.rotation = rotation;
            return g;
        }

        public static T FindObjectOfType<T>() => Engine.Components(true).OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(string type) => gameObject.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == type);

        /// <summary>Active objects only, this one included, as Unity's default.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            var l = new List<Component>();
            Engine.Collect(transform, l, true);
            return l.OfType<T>().ToArray();
        }

        internal virtual Component Copy(GameObject g)
        {
            var k = (Component)MemberwiseClone();
            k.gameObject = g;
            return k;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Transform transform => (Transform)components[0];

        /// <summary>A new object is a root of the loaded scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<RectTransform>();
            Engine.Roots.Add(transform);
        }

        /// <summary>
        /// Only the flag changes in this stub; Unity also runs OnEnable or OnDisable, and Awake
        /// when an object first becomes active.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity runs Awake at once on a component added to an active object; in this stub
            // Awake and Start run only during Engine.Load.
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        /// <summary>By path from a root, as Unity's Find, but inactive objects are found too.</summary>
        public static GameObject Find(string path)
        {
            IEnumerable<Transform> l = Engine.Roots;
            Transform t = null;
            foreach (var ad in path.Split('/'))
            {
                t = l.FirstOrDefault(x => x.gameObject.name == ad);
                if (t == null) return null;
                l = t.children;
            }
            return t.gameObject;
        }

        internal GameObject Copy(Transform parent)
        {
            var g = (GameObject)MemberwiseClone();
            if (parent == null) g.name += "(Clone)";
            g.components = components.Select(c => c.Copy(g)).ToList();
            g.transform.SetParent(parent, false);
            foreach (var c in transform.children) c.gameObject.Copy(g.transform);
            return g;
        }

        internal void Kill()
        {
            destroyed = true;
            foreach (var c in components) { c.destroyed = true; Engine.Call(c, "OnDestroy"); }
            foreach (var c in transform.children) c.gameObject.Kill();
        }
    }

    /// <summary>Positions add up through the parents; rotation and scale are kept but not composed.</summary>
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion localRotation;
        public Quaternion rotation { get => localRotation; set => localRotation = value; }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        internal List<Transform> siblings => parent == null ? Engine.Roots : parent.children;
        public int GetSiblingIndex() => siblings.IndexOf(this);

        public void SetSiblingIndex(int index)
        {
            siblings.Remove(this);
            siblings.Insert(Math.Min(index, siblings.Count), this);
        }

        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            var w = position;
            siblings.Remove(this);
            parent = p;
            siblings.Add(this);
            if (worldPositionStays) position = w;
        }

        internal override Component Copy(GameObject g)
        {
            var t = (Transform)base.Copy(g);
            t.children = new List<Transform>();
            t.parent = null;
            return t;
        }
    }

    public class RectTransform : Transform { }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => $"({x}, {y}, {z})";
    }

    /// <summary>Carried from object to object; nothing turns.</summary>
    public struct Quaternion { }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    /// <summary>Blank art: a name and no pixels.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public float time;
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
        void Update() { if (isPlaying) time += Time.deltaTime; }
    }

    public class Camera : Behaviour
    {
        public static Camera main => FindObjectOfType<Camera>();
    }

    public class CanvasGroup : Component
    {
        public bool blocksRaycasts = true;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    /// <summary>
    /// Only Escape exists in this stub, so parsing any other key name fails; Unity's KeyCode names
    /// every key.
    /// </summary>
    public enum KeyCode { Escape }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public static class Input
    {
        internal static KeyCode? keyUp;
        public static Vector3 mousePosition;
        public static bool GetKeyUp(KeyCode key) => keyUp == key;
    }

    public static class Application
    {
        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            Engine.Quitted = true;
        }

        public static void LoadLevel(string name) => Engine.Load(name);
    }

    public static class Resources
    {
        static Dictionary<string, Object> kayit = new Dictionary<string, Object>();
        public static Object Load(string path) => kayit.GetValueOrDefault(path);

        /// <summary>Keeps a prefab for Load, out of the scene.</summary>
        public static void Register(GameObject prefab)
        {
            prefab.transform.siblings.Remove(prefab.transform);
            kayit[prefab.name] = prefab;
        }
    }

    /// <summary>The player's loop: the start builds each scene in code under its name.</summary>
    public static class Engine
    {
        public static Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static bool Quitted;
        public static List<Transform> Roots = new List<Transform>();
        internal static List<Object> pending = new List<Object>();

        /// <summary>The old scene goes, the new one is built, then every Awake and every Start run.</summary>
        public static void Load(string name)
        {
            if (!Scenes.TryGetValue(name, out var kur))
            {
                Console.WriteLine($"Level '{name}' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (var r in Roots) r.gameObject.Kill();
            Roots.Clear();
            pending.Clear();
            kur();
            var hepsi = Components(false);
            foreach (var c in hepsi) Call(c, "Awake");
            foreach (var c in hepsi) Call(c, "Start");
        }

        /// <summary>One frame: Update on the enabled components of active objects, then the frame ends.</summary>
        public static void Frame(float deltaTime, KeyCode? keyUp = null)
        {
            Time.deltaTime = deltaTime;
            Input.keyUp = keyUp;
            foreach (var c in Components(true))
                if (!(c is Behaviour b) || b.enabled) Call(c, "Update");
            Input.keyUp = null;
            EndFrame();
        }

        /// <summary>Carries out the Destroys of the frame.</summary>
        public static void EndFrame()
        {
            foreach (var o in pending)
            {
                if (o is GameObject g)
                {
                    g.transform.siblings.Remove(g.transform);
                    g.Kill();
                }
                else if (o is Component c)
                {
                    // Unlike Unity, a destroyed component gets no OnDestroy call in this stub.
                    c.gameObject.components.Remove(c);
                    c.destroyed = true;
                }
            }
            pending.Clear();
        }

        internal static List<Component> Components(bool activeOnly)
        {
            var l = new List<Component>();
            foreach (var r in Roots.ToArray()) Collect(r, l, activeOnly);
            return l;
        }

        internal static void Collect(Transform t, List<Component> l, bool activeOnly)
        {
            if (activeOnly && !t.gameObject.activeSelf) return;
            l.AddRange(t.gameObject.GetComponents<Component>());
            foreach (var c in t.children) Collect(c, l, activeOnly);
        }

        internal static void Call(Component c, string method) =>
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(c, null);
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
        public Sprite sprite;

        /// <summary>Blank sprites have no size, so nothing changes.</summary>
        public void SetNativeSize() { }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Carries no data in this stub; Unity's holds the pointer's position, movement and button.
    /// </summary>
    public class PointerEventData { }
    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler { void OnDrop(PointerEventData eventData); }
}
