/*
 * Stand-in for the Unity engine: GameObject, a named node of the scene tree that holds components.
 * Its transform is always a RectTransform, as on a uGUI canvas.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool prefab, kept;
        bool self = true;

        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.all.Add(this);
        }

        public bool activeSelf { get { return self; } internal set { self = value; } }

        public bool activeInHierarchy
        {
            get { return self && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        internal bool InPrefab { get { return transform.root.gameObject.prefab; } }

        public void SetActive(bool value)
        {
            if (self == value) return;
            bool was = Engine.Live(this);
            self = value;
            Engine.ActiveChanged(this, was);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = Engine.Attach(this, type);
            if (Engine.building != null) Engine.building.Add(c);
            else if (c is MonoBehaviour b && Engine.Live(this)) Engine.Wake(b);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }

        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }

        public Component GetComponentInChildren(Type type)
        {
            if (!activeInHierarchy) return null;
            Component c = GetComponent(type);
            if (!(c is null)) return c;
            foreach (Transform child in transform.children)
            {
                c = child.gameObject.GetComponentInChildren(type);
                if (!(c is null)) return c;
            }
            return null;
        }

        /// <summary>
        /// The whole name is matched against each object's own name, so a name containing '/' is
        /// never read as a path here, unlike Unity, which follows it down the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.Objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
        }

        /// <summary>
        /// A tag that was never defined just finds nothing and gives null in this stub, whereas
        /// Unity throws for an undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.Objects.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
        }
    }
}
