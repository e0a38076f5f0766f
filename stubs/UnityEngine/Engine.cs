// Stand-in for Unity's player loop: Behaviour, MonoBehaviour (messages, coroutines, Invoke),
// Time, the yield instructions, and Engine, the host's frame loop (Step/Run/Reset), which is not a
// Unity API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool enabledFlag = true;

        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value)
                {
                    return;
                }
                enabledFlag = value;
                if (this is MonoBehaviour mb && !destroyed && owner != null && owner.activeInHierarchy && mb.awoken)
                {
                    Messages.Call(mb, value ? "OnEnable" : "OnDisable");
                }
            }
        }

        /// <summary>
        /// Internal in this stub, so game code cannot read it, unlike Unity, where
        /// Behaviour.isActiveAndEnabled is public.
        /// </summary>
        internal bool isActiveAndEnabled
        {
            get { return enabledFlag && !destroyed && owner != null && owner.activeInHierarchy; }
        }
    }

    /// <summary>
    /// Declares no StopCoroutine(Coroutine), CancelInvoke or IsInvoking, all of which Unity's
    /// MonoBehaviour offers; a running coroutine can only be stopped here through its IEnumerator,
    /// its method name or StopAllCoroutines.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Messages.Find(GetType(), methodName, 0);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine = m.Invoke(this, null) as IEnumerator;
            if (routine == null)
            {
                return null;
            }
            return Engine.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.StopCoroutines(c => c.owner == this && c.methodName == methodName);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            Engine.StopCoroutines(c => c.owner == this && ReferenceEquals(c.root, routine));
        }

        public void StopAllCoroutines()
        {
            Engine.StopCoroutines(c => c.owner == this);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.AddInvoke(this, methodName, time, repeatRate);
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int waitKind;          // 0 next frame, 1 scaled time, 2 fixed update
        internal int readyFrame;
        internal float resumeAt;

        internal Coroutine()
        {
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        private float waitUntil = -1f;

        public WaitForSecondsRealtime(float time)
        {
            waitTime = time;
        }

        internal float waitTime { get; set; }

        public override bool keepWaiting
        {
            get
            {
                if (waitUntil < 0f)
                {
                    waitUntil = Time.unscaledTime + waitTime;
                }
                bool wait = Time.unscaledTime < waitUntil;
                if (!wait)
                {
                    waitUntil = -1f;
                }
                return wait;
            }
        }

        public override void Reset()
        {
            waitUntil = -1f;
        }
    }

    public static class Time
    {
        internal static float frameTime;
        internal static float fixedTimeValue;
        internal static float frameDelta;
        internal static bool inFixedStep;
        private static float fixedStep = 0.02f;

        public static float time
        {
            get { return inFixedStep ? fixedTimeValue : frameTime; }
        }

        public static float deltaTime
        {
            get { return inFixedStep ? fixedStep : frameDelta; }
        }

        public static float fixedDeltaTime
        {
            get { return fixedStep; }
            set { fixedStep = value > 0f ? value : 0.0001f; }
        }

        /// <summary>
        /// Internal in this stub, unlike Unity, where Time.unscaledTime is public; of this class's
        /// members, game code can reach only time, deltaTime, fixedDeltaTime and timeScale.
        /// </summary>
        internal static float unscaledTime { get; set; }

        public static float timeScale { get; set; } = 1f;

        /// <summary>
        /// Internal in this stub, unlike Unity's public Time.frameCount; each Engine.Step adds one.
        /// </summary>
        internal static int frameCount { get; set; }

        internal static void ResetAll()
        {
            frameTime = 0f;
            fixedTimeValue = 0f;
            frameDelta = 0f;
            inFixedStep = false;
            fixedStep = 0.02f;
            unscaledTime = 0f;
            timeScale = 1f;
            frameCount = 0;
        }
    }

    /// <summary>Unity's messages, found by name on any visibility and cached per type.</summary>
    internal static class Messages
    {
        private static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo Find(Type type, string name, int paramCount)
        {
            var key = (type, name, paramCount);
            lock (cache)
            {
                if (cache.TryGetValue(key, out MethodInfo found))
                {
                    return found;
                }
                MethodInfo result = null;
                for (Type t = type; t != null && t != typeof(object) && result == null; t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name == name && m.GetParameters().Length == paramCount && !m.ContainsGenericParameters)
                        {
                            result = m;
                            break;
                        }
                    }
                }
                cache[key] = result;
                return result;
            }
        }

        internal static void Call(MonoBehaviour target, string name)
        {
            MethodInfo m = Find(target.GetType(), name, 0);
            if (m != null)
            {
                Invoke(target, m, null);
            }
        }

        internal static void Send(MonoBehaviour target, string name, object value)
        {
            MethodInfo m;
            object[] args = null;
            if (value != null)
            {
                m = Find(target.GetType(), name, 1) ?? Find(target.GetType(), name, 0);
            }
            else
            {
                m = Find(target.GetType(), name, 0) ?? Find(target.GetType(), name, 1);
            }
            if (m == null)
            {
                return;
            }
            if (m.GetParameters().Length == 1)
            {
                Type pt = m.GetParameters()[0].ParameterType;
                args = new[] { value ?? (pt.IsValueType ? Activator.CreateInstance(pt) : null) };
            }
            Invoke(target, m, args);
        }

        internal static object Invoke(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Engine.Report(e.InnerException ?? e);
                return null;
            }
        }
    }

    /// <summary>
    /// The host's frame loop (not a Unity API). Step runs one frame: Start for new components,
    /// FixedUpdate steps with Rigidbody motion and WaitForFixedUpdate, Update, coroutines,
    /// Invoke, tweens, LateUpdate, then destroys.
    /// </summary>
    public static class Engine
    {
        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        private static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
        private static float fixedAccumulator;

        private sealed class InvokeEntry
        {
            public MonoBehaviour owner;
            public string method;
            public float due;
            public float rate;
        }

        /// <summary>Exceptions thrown by game code called from the engine (logged as Unity does).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        internal static void Report(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogException(e);
        }

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        internal static List<GameObject> AllObjects()
        {
            objects.RemoveAll(o => o.destroyed);
            return new List<GameObject>(objects);
        }

        internal static IEnumerable<T> AllComponents<T>() where T : Component
        {
            foreach (GameObject go in AllObjects())
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (c is T t && !c.destroyed)
                    {
                        yield return t;
                    }
                }
            }
        }

        // ---------------------------------------------------------------- lifecycle

        internal static void ComponentAdded(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                behaviours.Add(mb);
                pendingStart.Add(mb);
                if (c.gameObject.activeInHierarchy)
                {
                    Wake(mb);
                }
            }
        }

        private static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Messages.Call(mb, "Awake");
            }
            if (!mb.destroyed && mb.enabledFlag && mb.gameObject.activeInHierarchy)
            {
                Messages.Call(mb, "OnEnable");
            }
        }

        internal static void ChangeActivation(GameObject root, Action change)
        {
            List<GameObject> subtree = new List<GameObject>();
            Collect(root, subtree);
            bool[] before = new bool[subtree.Count];
            for (int i = 0; i < subtree.Count; i++)
            {
                before[i] = subtree[i].activeInHierarchy;
            }
            change();
            for (int i = 0; i < subtree.Count; i++)
            {
                GameObject go = subtree[i];
                bool now = go.activeInHierarchy;
                if (now == before[i] || go.destroyed)
                {
                    continue;
                }
                if (now)
                {
                    foreach (Component c in go.components.ToArray())
                    {
                        if (c is MonoBehaviour mb && !mb.destroyed && go.activeInHierarchy)
                        {
                            Wake(mb);
                        }
                    }
                }
                else
                {
                    foreach (Component c in go.components.ToArray())
                    {
                        if (c is MonoBehaviour mb && !mb.destroyed)
                        {
                            StopCoroutines(co => co.owner == mb);
                            if (mb.awoken && mb.enabledFlag)
                            {
                                Messages.Call(mb, "OnDisable");
                            }
                        }
                    }
                }
            }
        }

        private static void Collect(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform child in go.transform.children.ToArray())
            {
                Collect(child.gameObject, list);
            }
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            destroyQueue.Add((obj, delay <= 0f ? float.NegativeInfinity : Time.time + delay));
        }

        internal static void DestroyNow(Object obj)
        {
            if (Object.IsNull(obj))
            {
                return;
            }
            if (obj is GameObject go)
            {
                List<GameObject> subtree = new List<GameObject>();
                Collect(go, subtree);
                Transform parent = go.transform.parentTransform;
                foreach (GameObject g in subtree)
                {
                    bool active = g.activeInHierarchy;
                    foreach (Component c in g.components.ToArray())
                    {
                        DestroyComponent(c, active);
                    }
                }
                foreach (GameObject g in subtree)
                {
                    g.destroyed = true;
                }
                if (parent != null)
                {
                    parent.children.Remove(go.transform);
                }
                go.transform.parentTransform = null;
                objects.RemoveAll(o => o.destroyed);
            }
            else if (obj is Component comp)
            {
                if (comp is Transform)
                {
                    Debug.LogError("Destroying the transform component is not permitted.");
                    return;
                }
                DestroyComponent(comp, comp.gameObject != null && comp.gameObject.activeInHierarchy);
                comp.gameObject?.components.Remove(comp);
            }
            else
            {
                obj.destroyed = true;
            }
        }

        private static void DestroyComponent(Component c, bool active)
        {
            if (c.destroyed)
            {
                return;
            }
            if (c is MonoBehaviour mb)
            {
                StopCoroutines(co => co.owner == mb);
                invokes.RemoveAll(i => i.owner == mb);
                if (active && mb.awoken && mb.enabledFlag)
                {
                    Messages.Call(mb, "OnDisable");
                }
                if (mb.awoken)
                {
                    Messages.Call(mb, "OnDestroy");
                }
                behaviours.Remove(mb);
                pendingStart.Remove(mb);
            }
            c.destroyed = true;
        }

        // ---------------------------------------------------------------- coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                return null;
            }
            if (Object.IsNull(owner) || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + (owner == null ? "null" : owner.name) + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { owner = owner, root = routine, methodName = methodName };
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(Predicate<Coroutine> match)
        {
            foreach (Coroutine co in coroutines)
            {
                if (match(co))
                {
                    co.done = true;
                }
            }
            coroutines.RemoveAll(co => co.done);
        }

        private static void Advance(Coroutine co)
        {
            while (!co.done)
            {
                if (co.stack.Count == 0)
                {
                    co.done = true;
                    break;
                }
                IEnumerator top = co.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    co.done = true;
                    Report(e);
                    break;
                }
                if (co.done)
                {
                    break;
                }
                if (!more)
                {
                    co.stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested && !(top is CustomYieldInstruction))
                {
                    co.stack.Push(nested);
                    continue;
                }
                SetWait(co, y);
                return;
            }
            coroutines.Remove(co);
        }

        private static void SetWait(Coroutine co, object y)
        {
            switch (y)
            {
                case WaitForSeconds w:
                    co.waitKind = 1;
                    co.resumeAt = Time.frameTime + w.seconds;
                    break;
                case WaitForFixedUpdate _:
                    co.waitKind = 2;
                    break;
                // Any other yielded value resumes on the next frame. That includes a Coroutine
                // returned by StartCoroutine, because Coroutine is not an IEnumerator here. Unity
                // instead holds the caller until the yielded coroutine has finished.
                default:
                    co.waitKind = 0;
                    co.readyFrame = Time.frameCount + 1;
                    break;
            }
        }

        private static void ResumeCoroutines(Predicate<Coroutine> ready)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done)
                {
                    continue;
                }
                if (Object.IsNull(co.owner) || !co.owner.gameObject.activeInHierarchy)
                {
                    co.done = true;
                    coroutines.Remove(co);
                    continue;
                }
                if (ready(co))
                {
                    Advance(co);
                }
            }
        }

        private static bool ReadyInFrame(Coroutine co)
        {
            switch (co.waitKind)
            {
                case 0:
                    return Time.frameCount >= co.readyFrame;
                case 1:
                    return Time.frameTime >= co.resumeAt;
                default:
                    return false;
            }
        }

        // ---------------------------------------------------------------- invoke

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
        {
            invokes.Add(new InvokeEntry { owner = owner, method = method, due = Time.time + Math.Max(0f, time), rate = rate });
        }

        private static void RunInvokes()
        {
            foreach (InvokeEntry entry in invokes.ToArray())
            {
                if (!invokes.Contains(entry))
                {
                    continue;
                }
                if (Object.IsNull(entry.owner))
                {
                    invokes.Remove(entry);
                    continue;
                }
                if (Time.frameTime < entry.due || !entry.owner.gameObject.activeInHierarchy)
                {
                    continue;
                }
                if (entry.rate > 0f)
                {
                    entry.due += entry.rate;
                }
                else
                {
                    invokes.Remove(entry);
                }
                MethodInfo m = Messages.Find(entry.owner.GetType(), entry.method, 0);
                if (m == null)
                {
                    Debug.LogError("Trying to Invoke method: " + entry.owner.GetType().Name + "." + entry.method + " couldn't be called.");
                    invokes.Remove(entry);
                    continue;
                }
                Messages.Invoke(entry.owner, m, null);
            }
        }

        // ---------------------------------------------------------------- frame loop

        private static void CallOnAll(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (mb.destroyed || !mb.started || !mb.enabledFlag || !mb.gameObject.activeInHierarchy)
                {
                    continue;
                }
                MethodInfo m = Messages.Find(mb.GetType(), message, 0);
                if (m != null)
                {
                    Messages.Invoke(mb, m, null);
                }
            }
        }

        private static void RunStarts()
        {
            foreach (MonoBehaviour mb in pendingStart.ToArray())
            {
                if (mb.destroyed)
                {
                    pendingStart.Remove(mb);
                    continue;
                }
                if (!mb.awoken || !mb.enabledFlag || !mb.gameObject.activeInHierarchy)
                {
                    continue;
                }
                pendingStart.Remove(mb);
                mb.started = true;
                Messages.Call(mb, "Start");
            }
        }

        private static void FixedStep()
        {
            float dt = Time.fixedDeltaTime;
            Time.fixedTimeValue += dt;
            Time.inFixedStep = true;
            try
            {
                CallOnAll("FixedUpdate");
                foreach (Rigidbody rb in AllComponents<Rigidbody>())
                {
                    if (rb.gameObject.activeInHierarchy)
                    {
                        // Motion in this stub is only position plus velocity times the fixed step.
                        // It has no gravity, forces, drag, rotation or collisions, all of which
                        // Unity's physics step applies.
                        rb.transform.position += rb.velocity * dt;
                    }
                }
                ResumeCoroutines(co => co.waitKind == 2);
            }
            finally
            {
                Time.inFixedStep = false;
            }
        }

        /// <summary>Runs one frame of the given length (scaled by Time.timeScale for game time).</summary>
        public static void Step(float seconds = 0.02f)
        {
            Time.frameCount++;
            Time.unscaledTime += seconds;
            Time.frameDelta = seconds * Time.timeScale;
            Time.frameTime += Time.frameDelta;

            RunStarts();

            fixedAccumulator += Time.frameDelta;
            while (fixedAccumulator >= Time.fixedDeltaTime - 1e-6f)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                FixedStep();
            }
            if (fixedAccumulator < 0f)
            {
                fixedAccumulator = 0f;
            }

            CallOnAll("Update");
            ResumeCoroutines(ReadyInFrame);
            RunInvokes();
            DG.Tweening.DOTween.Advance(Time.frameDelta);
            CallOnAll("LateUpdate");
            RunDestroys();
        }

        /// <summary>Runs frames of length step until the given time has passed.</summary>
        public static void Run(float seconds, float step = 0.02f)
        {
            if (step <= 0f)
            {
                step = 0.02f;
            }
            int frames = (int)Math.Ceiling(seconds / step - 1e-4);
            for (int i = 0; i < frames; i++)
            {
                Step(step);
            }
        }

        private static void RunDestroys()
        {
            foreach (var entry in destroyQueue.ToArray())
            {
                if (entry.at <= Time.frameTime)
                {
                    destroyQueue.Remove(entry);
                    DestroyNow(entry.obj);
                }
            }
        }

        /// <summary>
        /// Drops every object (marked destroyed, no messages), coroutine, invoke and tween;
        /// resets Time and Input.mousePosition. PlayerPrefs are left alone.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components)
                {
                    c.destroyed = true;
                }
            }
            objects.Clear();
            behaviours.Clear();
            pendingStart.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            Exceptions.Clear();
            fixedAccumulator = 0f;
            DG.Tweening.DOTween.Clear();
            Time.ResetAll();
            Input.mousePosition = Vector3.zero;
            Debug.unityLogger.filterLogType = LogType.Log;
        }
    }
}
