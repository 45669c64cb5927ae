// Stand-in for UnityEngine.Events (not Unity itself): events with runtime listeners and the
// persistent listeners a scene file wires (AddPersistentListener stands in for the inspector).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal List<Delegate> m_Persistent = new List<Delegate>();
        internal List<Delegate> m_Runtime = new List<Delegate>();

        /// <summary>A copy for an instantiated object: persistent listeners only, retargeted at the copies.</summary>
        internal UnityEventBase CopyPersistent(Dictionary<object, object> map)
        {
            var copy = (UnityEventBase)MemberwiseClone();
            copy.m_Runtime = new List<Delegate>();
            copy.m_Persistent = m_Persistent.Select(d =>
            {
                var target = Cloner.Remap(d.Target, map);
                return target == d.Target || d.Method.IsStatic ? d : Delegate.CreateDelegate(d.GetType(), target, d.Method);
            }).ToList();
            return copy;
        }

        /// <summary>Calls each listener; a listener on a destroyed object is skipped and an exception is logged.</summary>
        protected void InvokeAll(object arg, bool hasArg)
        {
            foreach (var d in m_Persistent.Concat(m_Runtime).ToList())
            {
                if (d.Target is Object o && !o) continue;
                try
                {
                    if (d is UnityAction a) a();
                    else d.DynamicInvoke(hasArg ? new[] { arg } : null);
                }
                catch (Exception e)
                {
                    Engine.LogException(e is System.Reflection.TargetInvocationException t ? t.InnerException : e);
                }
            }
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => m_Runtime.Add(call);
        public void RemoveListener(UnityAction call) => m_Runtime.Remove(call);
        public void AddPersistentListener(UnityAction call) => m_Persistent.Add(call);
        public void Invoke() => InvokeAll(null, false);
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => m_Runtime.Add(call);
        public void RemoveListener(UnityAction<T0> call) => m_Runtime.Remove(call);
        public void AddPersistentListener(UnityAction<T0> call) => m_Persistent.Add(call);
        /// <summary>A method without the argument, as the inspector allows.</summary>
        public void AddPersistentListener(UnityAction call) => m_Persistent.Add(call);
        public void Invoke(T0 arg0) => InvokeAll(arg0, true);
    }
}
