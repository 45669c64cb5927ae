// Stand-in for the Unity engine's player loop (not Unity itself): lifecycle messages, frames,
// coroutines, destruction and quitting. The example and the tests drive it with Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<Object> s_ToDestroy = new List<Object>();
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>Exceptions thrown by scripts; as in Unity they are logged and the frame goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        internal static bool QuitRequested;
        public static bool HasQuit { get; private set; }

        internal static void Register(GameObject go) => s_Objects.Add(go);

        /// <summary>Every component of every live object, in creation order.</summary>
        public static IEnumerable<Component> AllComponents() =>
            s_Objects.Where(g => !g.m_Destroyed).SelectMany(g => g.m_Components.Where(c => !c.m_Destroyed)).ToList();

        internal static IEnumerable<Component> ActiveComponents() =>
            AllComponents().Where(c => c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled));

        /// <summary>Ends every object (OnDisable, OnDestroy) and forgets all state, for a fresh scene.</summary>
        public static void Reset()
        {
            foreach (var go in s_Objects.Where(g => g.transform.parent == null).ToList()) DestroyNow(go);
            s_Objects.Clear();
            s_Coroutines.Clear();
            s_ToDestroy.Clear();
            Errors.Clear();
            QuitRequested = HasQuit = false;
            Time.Reset();
            Input.EndFrame();
            InputField.focused = null;
            EventSystems.EventSystem.current = null;
        }

        /// <summary>One frame: Start where due, Update, coroutines, end-of-frame destruction, quit.</summary>
        public static void Frame(float deltaTime = 0.02f)
        {
            if (HasQuit) return;
            // Time moves on by the given step, not by the wall clock as in Unity.
            Time.Advance(deltaTime);
            InputField.ReceiveTyping(Input.inputString);
            var behaviours = ActiveComponents().OfType<MonoBehaviour>().ToList();
            foreach (var mb in behaviours)
            {
                if (mb.m_Started || !mb.isActiveAndEnabled || mb.m_Destroyed) continue;
                mb.m_Started = true;
                if (Send(mb, "Start") is IEnumerator routine) StartCoroutine(mb, routine);
            }
            foreach (var mb in behaviours)
                if (mb.m_Started && mb.isActiveAndEnabled && !mb.m_Destroyed) Send(mb, "Update");
            foreach (var c in s_Coroutines.ToList())
                if (!c.m_Done && c.IsReady()) Step(c);
            s_Coroutines.RemoveAll(c => c.m_Done);
            foreach (var o in s_ToDestroy.ToList()) DestroyNow(o);
            s_ToDestroy.Clear();
            Input.EndFrame();
            if (QuitRequested)
            {
                // On quitting only OnDisable is sent here; Unity also sends OnApplicationQuit
                // first and then OnDestroy to every object.
                foreach (var go in s_Objects.Where(g => g.transform.parent == null && g.activeInHierarchy).ToList())
                    Deactivate(go);
                HasQuit = true;
            }
        }

        internal static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            if (s_Methods.TryGetValue((type, name, parameters), out var found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
            return s_Methods[(type, name, parameters)] = found;
        }

        /// <summary>Sends a lifecycle message; an exception is logged, as the engine does.</summary>
        static object Send(MonoBehaviour mb, string message)
        {
            var method = FindMethod(mb.GetType(), message, 0);
            if (method == null) return null;
            try { return method.Invoke(mb, null); }
            catch (TargetInvocationException e) { LogException(e.InnerException); return null; }
        }

        internal static void LogException(Exception e)
        {
            Errors.Add(e);
            Debug.LogError(e.ToString());
        }

        // ---- activation ----

        internal static void HierarchyActivityChanged(GameObject go, bool wasActive)
        {
            if (go.m_Destroyed || wasActive == go.activeInHierarchy) return;
            if (wasActive) Deactivate(go);
            else Activate(go);
        }

        /// <summary>Awake once, then OnEnable, for the object and its active children, parents first.</summary>
        static void Activate(GameObject go)
        {
            foreach (var c in go.m_Components.ToList()) Activate(c);
            foreach (Transform child in go.transform)
                if (child.gameObject.activeSelf && go.activeInHierarchy) Activate(child.gameObject);
        }

        internal static void Activate(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.m_Destroyed || !mb.gameObject.activeInHierarchy) return;
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Send(mb, "Awake");
            }
            if (mb.enabled && !mb.m_OnEnableCalled && mb.gameObject.activeInHierarchy)
            {
                mb.m_OnEnableCalled = true;
                Send(mb, "OnEnable");
            }
        }

        static void Deactivate(GameObject go)
        {
            foreach (var c in go.m_Components.OfType<MonoBehaviour>().ToList()) Deactivate(c, true);
            foreach (Transform child in go.transform)
                if (child.gameObject.activeSelf) Deactivate(child.gameObject);
        }

        /// <summary>OnDisable; a deactivated object's coroutines stop, a disabled script's go on.</summary>
        internal static void Deactivate(MonoBehaviour mb, bool objectDeactivated)
        {
            if (objectDeactivated) StopCoroutines(mb);
            if (!mb.m_OnEnableCalled) return;
            mb.m_OnEnableCalled = false;
            Send(mb, "OnDisable");
        }

        // ---- destruction ----

        internal static void DestroyAtEndOfFrame(Object obj)
        {
            if (!ReferenceEquals(obj, null)) s_ToDestroy.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) Deactivate(go);
                DestroyTree(go);
                go.transform.m_Parent?.m_Children.Remove(go.transform);
                go.transform.m_Parent = null;
            }
            else if (obj is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour mb)
                {
                    Deactivate(mb, true);
                    if (mb.m_Awoken) Send(mb, "OnDestroy");
                }
                c.m_Destroyed = true;
                c.gameObject.m_Components.Remove(c);
            }
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Transform child in go.transform) DestroyTree(child.gameObject);
            foreach (var mb in go.m_Components.OfType<MonoBehaviour>().Where(m => m.m_Awoken).ToList()) Send(mb, "OnDestroy");
            foreach (var c in go.m_Components) c.m_Destroyed = true;
            go.m_Destroyed = true;
            s_Objects.Remove(go);
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { m_Owner = owner, m_Routine = routine };
            Step(c);
            if (!c.m_Done) s_Coroutines.Add(c);
            return c;
        }

        /// <summary>Runs the routine to its next yield and notes what it waits for.</summary>
        static void Step(Coroutine c)
        {
            try
            {
                if (!c.m_Routine.MoveNext())
                {
                    c.m_Done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                LogException(e);
                c.m_Done = true;
                return;
            }
            c.m_ResumeFrame = Time.frameCount + 1;
            c.m_Wait = c.m_Routine.Current;
            if (c.m_Wait is WaitForSeconds w) c.m_ResumeTime = Time.time + w.m_Seconds;
            if (c.m_Wait is IEnumerator nested) c.m_Wait = StartCoroutine(c.m_Owner, nested);
        }

        internal static void StopCoroutine(Coroutine c)
        {
            if (c != null) c.m_Done = true;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (var c in s_Coroutines.Where(c => c.m_Owner == (object)owner)) c.m_Done = true;
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal object m_Wait;
        internal int m_ResumeFrame;
        internal float m_ResumeTime;
        internal bool m_Done;

        /// <summary>null waits a frame, WaitForSeconds its time, a request or coroutine until done.</summary>
        internal bool IsReady()
        {
            if (Time.frameCount < m_ResumeFrame) return false;
            switch (m_Wait)
            {
                case WaitForSeconds _: return Time.time >= m_ResumeTime;
                case AsyncOperation op: return op.isDone;
                case Coroutine other: return other.m_Done;
                default: return true;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) => m_Seconds = seconds;
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }
}
