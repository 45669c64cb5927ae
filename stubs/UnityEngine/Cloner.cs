// Stand-in for the Unity engine's Instantiate (not Unity itself): copies a game object's hierarchy
// and the serialized fields of its components, as the engine's serializer would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    static class Cloner
    {
        static readonly object Skip = new object();

        internal static Object Clone(Object original)
        {
            // Only a GameObject can be copied in this stub; Unity's Instantiate also copies a
            // component together with its object, or an asset such as a ScriptableObject.
            if (!(original is GameObject source))
                throw new NotSupportedException("Instantiate takes a GameObject here");
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var clone = Shell(source, map);
            clone.name = source.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component from) CopyFields(from, pair.Value, map);
            if (clone.activeSelf) Engine.HierarchyActivityChanged(clone, false);
            return clone;
        }

        /// <summary>The objects and components of the copy, children in order, no messages yet.</summary>
        static GameObject Shell(GameObject source, Dictionary<object, object> map)
        {
            var copy = new GameObject(source.name) { m_ActiveSelf = source.activeSelf };
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (var c in source.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                var component = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.AttachRaw(component);
                map[c] = component;
            }
            foreach (Transform child in source.transform)
            {
                var childCopy = Shell(child.gameObject, map);
                childCopy.transform.m_Parent = copy.transform;
                copy.transform.m_Children.Add(childCopy.transform);
            }
            return copy;
        }

        /// <summary>Public and [SerializeField] fields, as the engine serializes them.</summary>
        static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (var t = from.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute)) || !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
                    var value = CopyValue(f.GetValue(from), map);
                    if (value != Skip) f.SetValue(to, value);
                }
            }
        }

        /// <summary>References into the copied hierarchy point at the copies; events keep only
        /// their persistent listeners; dictionaries and delegates are not serialized.</summary>
        static object CopyValue(object value, Dictionary<object, object> map)
        {
            switch (value)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var mapped) ? mapped : o;
                case UnityEventBase e: return e.CopyPersistent(map);
                case string _: return value;
                case Delegate _: return Skip;
                case IDictionary _: return Skip;
            }
            var type = value.GetType();
            if (type.IsValueType) return value;
            if (value is Array array)
            {
                var copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && type.IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(type);
                foreach (var item in list) copy.Add(CopyValue(item, map));
                return copy;
            }
            if (!type.IsDefined(typeof(SerializableAttribute), false)) return Skip;
            var instance = Activator.CreateInstance(type, true);
            CopyFields(value, instance, map);
            return instance;
        }

        internal static object Remap(object target, Dictionary<object, object> map) =>
            target != null && map.TryGetValue(target, out var mapped) ? mapped : target;
    }
}
