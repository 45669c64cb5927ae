// Stand-in for the Unity engine (not Unity itself): objects, game objects, components and
// transforms, with only the members this project's scripts call. Engine.cs runs their lifecycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        [SerializeField] string m_Name = "";
        internal bool m_Destroyed;

        public virtual string name { get => m_Name; set => m_Name = value; }

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.m_Destroyed;
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        public override string ToString() => name;

        /// <summary>A deep copy of a game object's hierarchy (see Cloner), placed at the scene root.</summary>
        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Clone(original);
        public static void Destroy(Object obj) => Engine.DestroyAtEndOfFrame(obj);
        public static void DestroyImmediate(Object obj) => Engine.DestroyNow(obj);
        public static T FindObjectOfType<T>() where T : Object => Engine.ActiveComponents().OfType<T>().FirstOrDefault();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        readonly RectTransform m_Transform;

        public GameObject(string name)
        {
            this.name = name;
            m_Transform = new RectTransform();
            AttachRaw(m_Transform);
            Engine.Register(this);
        }

        /// <summary>Every object's transform is a RectTransform here, as for UI objects.</summary>
        public Transform transform => m_Transform;
        public bool activeSelf => m_ActiveSelf;
        public bool activeInHierarchy => m_ActiveSelf && (m_Transform.m_Parent == null || m_Transform.m_Parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            Engine.HierarchyActivityChanged(this, was);
        }

        internal void AttachRaw(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
        }

        /// <summary>Adds a component; on an active object its Awake and OnEnable run at once.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            if (typeof(T) == typeof(RectTransform) || typeof(T) == typeof(Transform)) return m_Transform as T;
            var c = new T();
            AttachRaw(c);
            if (activeInHierarchy) Engine.Activate(c);
            return c;
        }

        public T GetComponent<T>() => m_Components.Where(c => !c.m_Destroyed).OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => m_Components.Where(c => !c.m_Destroyed).OfType<T>().ToArray();
        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

        /// <summary>Depth first, this object first; inactive objects only when asked for.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            Collect(this, includeInactive, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            found.AddRange(go.GetComponents<T>());
            foreach (Transform child in go.transform) Collect(child.gameObject, includeInactive, found);
        }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;
        public GameObject gameObject => m_GameObject;
        public Transform transform => m_GameObject.transform;
        public override string name { get => m_GameObject.name; set => m_GameObject.name = value; }
        public T GetComponent<T>() => m_GameObject.GetComponent<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => m_GameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => m_GameObject.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        [SerializeField] bool m_Enabled = true;

        public bool enabled
        {
            get => m_Enabled;
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (this is MonoBehaviour mb && gameObject.activeInHierarchy)
                {
                    if (value) Engine.Activate(mb);
                    else Engine.Deactivate(mb, false);
                }
            }
        }

        public bool isActiveAndEnabled => m_Enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken, m_OnEnableCalled, m_Started;

        /// <summary>
        /// A coroutine on an inactive object still starts here; Unity refuses it and logs an error.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        /// <summary>Starts the coroutine method of that name, with the argument if it takes one.</summary>
        public Coroutine StartCoroutine(string methodName, object value = null)
        {
            var method = Engine.FindMethod(GetType(), methodName, value == null ? 0 : 1);
            var routine = (IEnumerator)method.Invoke(this, value == null ? null : new[] { value });
            return StartCoroutine(routine);
        }

        public void StopCoroutine(Coroutine routine) => Engine.StopCoroutine(routine);
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        [SerializeField] Vector3 m_LocalPosition;
        [SerializeField] Vector3 m_LocalScale = Vector3.one;
        [SerializeField] Vector3 m_LocalEulerAngles;

        public Transform parent => m_Parent;
        public Transform GetChild(int index) => m_Children[index];
        public IEnumerator GetEnumerator() => m_Children.ToList().GetEnumerator();

        public void SetParent(Transform p) => SetParent(p, true);

        /// <summary>The object goes last among the new parent's children; activity follows the parent.</summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position;
            bool was = gameObject.activeInHierarchy;
            m_Parent?.m_Children.Remove(this);
            m_Parent = p;
            p?.m_Children.Add(this);
            // Only the position is kept; Unity also keeps the world rotation and scale when
            // worldPositionStays is true.
            if (worldPositionStays) position = world;
            Engine.HierarchyActivityChanged(gameObject, was);
        }

        /// <summary>
        /// A root object reports 0 here; Unity gives its index among the scene's root objects.
        /// </summary>
        public int GetSiblingIndex() => m_Parent == null ? 0 : m_Parent.m_Children.IndexOf(this);

        public void SetSiblingIndex(int index)
        {
            // A root object keeps its place in this stub; Unity reorders it among the scene's root
            // objects.
            if (m_Parent == null) return;
            var siblings = m_Parent.m_Children;
            siblings.Remove(this);
            siblings.Insert(Math.Max(0, Math.Min(index, siblings.Count)), this);
        }

        /// <summary>Plain values: the world position is the parent's plus the local one.</summary>
        public Vector3 position
        {
            // Parent rotation and scale are ignored here, unlike Unity, which applies the parent's
            // full transform to the local position.
            get => m_Parent == null ? m_LocalPosition : m_Parent.position + m_LocalPosition;
            set => m_LocalPosition = m_Parent == null ? value : value - m_Parent.position;
        }

        public Vector3 localPosition { get => m_LocalPosition; set => m_LocalPosition = value; }
        public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }
        public Vector3 localEulerAngles { get => m_LocalEulerAngles; set => m_LocalEulerAngles = value; }

        public Vector3 eulerAngles
        {
            // Angles are added axis by axis here; Unity composes the rotations, which gives the
            // same result only when all turns are about one axis.
            get => m_Parent == null ? m_LocalEulerAngles : m_Parent.eulerAngles + m_LocalEulerAngles;
            set => m_LocalEulerAngles = m_Parent == null ? value : value - m_Parent.eulerAngles;
        }

        public Quaternion rotation { get => Quaternion.Euler(eulerAngles); set => eulerAngles = value.eulerAngles; }
        public void Rotate(Vector3 eulers) => m_LocalEulerAngles += eulers;
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition;
        public Vector2 anchorMin;
        public Vector2 anchorMax;
    }
}
