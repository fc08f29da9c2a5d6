// Stand-in for the Unity engine (UnityEngine): objects, components and the transform hierarchy.
// It holds only what the game's scripts use, plus the calls a host program needs to drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;
        internal virtual bool Dead => destroyed;

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.Dead;
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            Clone(original, null, (position, rotation));
        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, null);
        /// <summary>
        /// The copy lands at the original's local position taken as a world position, since
        /// SetParent keeps world position. Unity's Instantiate with a parent places the copy
        /// relative to that parent.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Clone(original, parent, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            (T)Clone(original, null, (position, rotation));

        /// <summary>Marks the object for removal at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (!ReferenceEquals(obj, null)) EngineHost.pendingDestroy.Add(obj);
        }

        static Object Clone(Object original, Transform parent, (Vector3 position, Quaternion rotation)? pose)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original is Component c ? c.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            GameObject copy = source.CopyTree(map);
            foreach (var pair in map)
                if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
            copy.name = source.name + "(Clone)";
            if (parent != null) copy.transform.SetParent(parent);
            else EngineHost.roots.Add(copy);
            if (pose.HasValue)
            {
                copy.transform.position = pose.Value.position;
                copy.transform.rotation = pose.Value.rotation;
            }
            if (copy.InScene) EngineHost.Wake(copy);
            return map[original];
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
            {
                bool script = !t.Assembly.Equals(typeof(Object).Assembly);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || (script && !f.IsPublic && f.GetCustomAttribute<SerializeFieldMark>() == null)) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out var mapped) ? mapped : o;
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (var item in list) copy.Add(Remap(item, map));
                return copy;
            }
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
                return copy;
            }
            return value;
        }
    }

    /// <summary>Marks a stand-in field that Instantiate copies although it is not public.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal class SerializeFieldMark : Attribute { }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        internal bool activeSelf = true;
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; private set; }
        public GameObject gameObject => this;

        public GameObject(string name, params Type[] componentTypes)
        {
            this.name = name;
            transform = Attach(Array.IndexOf(componentTypes, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform());
            EngineHost.roots.Add(this);
            foreach (Type type in componentTypes)
                if (type != typeof(RectTransform) && type != typeof(Transform)) AddComponent(type);
        }

        GameObject(string name, Transform transform)
        {
            this.name = name;
            this.transform = Attach(transform);
        }

        T Attach<T>(T component) where T : Component
        {
            component.go = this;
            components.Add(component);
            return component;
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool InScene => EngineHost.roots.Contains(transform.root.gameObject) && !transform.root.gameObject.destroyed;

        /// <summary>Host side: adds a component, as the editor does when a scene is built.</summary>
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = Attach((Component)Activator.CreateInstance(type, true));
            if (InScene && activeInHierarchy && component is MonoBehaviour) EngineHost.Wake(this);
            return component;
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            // Deactivating calls nothing on the object's scripts, unlike Unity, which calls their
            // OnDisable.
            if (!was && activeInHierarchy && InScene) EngineHost.Wake(this);
        }

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t && !c.destroyed) return t;
            return default;
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            foreach (var c in components) if (c is T t && !c.destroyed) found.Add(t);
            return found.ToArray();
        }

        /// <summary>
        /// A tag that no active scene object carries gives null here, whether or not the tag is
        /// defined. Unity throws for a tag that is not defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (var go in EngineHost.SceneObjects())
                if (go.tag == tag && go.activeInHierarchy) return go;
            return null;
        }

        internal GameObject CopyTree(Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name, (Transform)Activator.CreateInstance(transform.GetType(), true))
            { tag = tag, layer = layer, activeSelf = activeSelf };
            map[this] = copy;
            map[transform] = copy.transform;
            foreach (var c in components)
                if (c != transform && !c.destroyed) map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType(), true));
            foreach (var child in transform.children.ToArray())
                child.gameObject.CopyTree(map).transform.SetParent(copy.transform, false);
            return copy;
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        internal override bool Dead => destroyed || go.destroyed;
        public override string name { get => go.name; set => go.name = value; }
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public string tag { get => go.tag; set => go.tag = value; }
        public T GetComponent<T>() => go.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        [NonSerialized] internal bool awoken, started;
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        [SerializeFieldMark] Vector3 local;
        [SerializeFieldMark] Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        [NonSerialized] Transform parentTransform;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();

        public Transform root => parentTransform == null ? this : parentTransform.root;

        public Transform parent
        {
            get => parentTransform;
            set => SetParent(value);
        }

        internal void SetParent(Transform value, bool keepWorld = true)
        {
            Vector3 world = position;
            Quaternion worldRotation = rotation;
            if (parentTransform != null) parentTransform.children.Remove(this);
            else EngineHost.roots.Remove(gameObject);
            parentTransform = value;
            if (value != null) value.children.Add(this);
            else EngineHost.roots.Add(gameObject);
            if (keepWorld) { position = world; rotation = worldRotation; }
        }

        public Vector3 localPosition { get => local; set => local = value; }

        public Vector3 position
        {
            get => parentTransform == null ? local : parentTransform.TransformPoint(local);
            set => local = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Euler(value.angle - parentTransform.rotation.angle);
        }

        internal Vector3 lossyScale
        {
            get
            {
                if (parentTransform == null) return localScale;
                Vector3 p = parentTransform.lossyScale;
                return new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
            }
        }

        public Vector3 right => rotation.Rotate(new Vector3(1, 0, 0));

        /// <summary>
        /// Only eulers.z is used and x and y are ignored, unlike Unity, which turns about all three
        /// axes.
        /// </summary>
        public void Rotate(Vector3 eulers) => localRotation = Quaternion.Euler(localRotation.angle + eulers.z);

        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 scaled = rotation.Rotate(Vector3.Scale(point, lossyScale));
            return position + scaled;
        }

        internal Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 offset = Quaternion.Euler(-rotation.angle).Rotate(point - position);
            Vector3 s = lossyScale;
            return new Vector3(s.x == 0 ? 0 : offset.x / s.x, s.y == 0 ? 0 : offset.y / s.y, s.z == 0 ? 0 : offset.z / s.z);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }
}
