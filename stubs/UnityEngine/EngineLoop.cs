// Unity 引擎的替身：帧循环。生命周期（Awake/OnEnable/Start/Update/OnDisable）、协程、固定步长的时钟、
// 定时回调（DOTween 与广告替身用），以及游戏结束时的 OnApplicationPause / OnApplicationQuit。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const float FrameStep = 0.02f;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Timer> timers = new List<Timer>();

        internal class Timer
        {
            public float at;
            public Action action;
            public object owner;
            public bool isTween;
            public bool realTime;
        }

        public static IReadOnlyList<GameObject> Roots { get { return roots; } }

        // 游戏代码抛出的异常：如 Unity 一样记下并继续运行
        public static readonly List<Exception> Errors = new List<Exception>();
        public static bool IsQuit { get; private set; }

        // 有协程或非补间的定时回调（如广告播放）尚在进行
        public static bool IsBusy
        {
            get { return coroutines.Count > 0 || timers.Any(t => !t.isTween); }
        }

        // 在等本机之外的事：网页请求，或在真实时间里放着的视频
        public static bool IsWaitingOutside
        {
            get { return coroutines.Any(c => c.waitFor is AsyncOperation op && !op.isDone) || timers.Any(t => t.realTime); }
        }

        // 换一个新场景：丢掉所有对象、协程和定时回调，时钟归零
        public static void Reset()
        {
            roots.Clear();
            coroutines.Clear();
            timers.Clear();
            IsQuit = false;
            Errors.Clear();
            Time.Reset();
            Random.InitState(0);
            PlayerPrefs.Reload();
        }

        internal static void Schedule(float delay, Action action, object owner, bool isTween, bool realTime = false)
        {
            timers.Add(new Timer { at = Time.time + delay, action = action, owner = owner, isTween = isTween, realTime = realTime });
        }

        internal static void Cancel(Func<object, bool> match)
        {
            timers.RemoveAll(t => match(t.owner));
        }

        public static void Frame()
        {
            // Every frame advances time by the same 0.02 seconds, unlike Unity, where frame time
            // varies; this loop also calls only Start and Update, with no FixedUpdate or
            // LateUpdate as Unity has.
            Time.Advance(FrameStep);
            List<MonoBehaviour> live = ActiveBehaviours();
            foreach (MonoBehaviour mb in live)
            {
                // Start is called here even for a disabled behaviour, unlike Unity, which waits
                // until the behaviour is enabled.
                if (!mb.started && mb.gameObject.activeInHierarchy && !mb.destroyed)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            }
            foreach (MonoBehaviour mb in live)
            {
                if (mb.enabled && mb.gameObject.activeInHierarchy && !mb.destroyed) Call(mb, "Update");
            }
            foreach (Coroutine co in coroutines.ToList())
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
                {
                    co.done = true;
                }
                else if (co.IsReady()) Guard(() => Step(co));
            }
            coroutines.RemoveAll(c => c.done);
            UI.Graphic.Rebuild();
            foreach (Timer t in timers.Where(t => t.at <= Time.time).ToList())
            {
                if (!timers.Remove(t)) continue;
                Guard(t.action);
            }
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count && !IsQuit; i++) Frame();
        }

        // 游戏结束：先 OnApplicationPause(true)，再 OnApplicationQuit
        public static void Quit()
        {
            if (IsQuit) return;
            IsQuit = true;
            foreach (MonoBehaviour mb in AllBehaviours()) Call(mb, "OnApplicationPause", true);
            foreach (MonoBehaviour mb in AllBehaviours()) Call(mb, "OnApplicationQuit");
        }

        public static IEnumerable<Transform> Walk(Transform t)
        {
            yield return t;
            foreach (Transform child in t.children.ToList())
            {
                foreach (Transform d in Walk(child)) yield return d;
            }
        }

        static List<MonoBehaviour> AllBehaviours()
        {
            return roots.ToList().SelectMany(r => Walk(r.transform))
                .SelectMany(t => t.gameObject.components.OfType<MonoBehaviour>()).ToList();
        }

        static List<MonoBehaviour> ActiveBehaviours()
        {
            return AllBehaviours().Where(mb => mb.gameObject.activeInHierarchy).ToList();
        }

        internal static void FillSerializedFields(Component comp)
        {
            for (Type type = comp.GetType(); type != null && type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = (field.IsPublic && !field.IsNotSerialized) || field.GetCustomAttribute<SerializeField>() != null;
                    Type ft = field.FieldType;
                    if (!serialized || field.GetValue(comp) != null || ft.IsAbstract) continue;
                    if (!typeof(Component).IsAssignableFrom(ft) && ft != typeof(GameObject)) continue;
                    if (ft.IsAssignableFrom(comp.GetType())) continue;
                    GameObject child = new GameObject(field.Name);
                    child.transform.SetParent(comp.transform);
                    object value = child;
                    if (typeof(Transform).IsAssignableFrom(ft)) value = child.transform;
                    else if (ft != typeof(GameObject)) value = child.AddComponent(ft);
                    field.SetValue(comp, value);
                }
            }
        }

        internal static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            // OnEnable is called whether or not the behaviour itself is enabled, unlike Unity,
            // which calls it only for enabled behaviours; ActiveChanged sends OnDisable to
            // disabled behaviours in the same way.
            if (mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
        }

        internal static void ActiveChanged(GameObject go, bool active)
        {
            foreach (Transform t in Walk(go.transform))
            {
                if (t != go.transform && !t.gameObject.activeSelf) continue;
                foreach (MonoBehaviour mb in t.gameObject.components.OfType<MonoBehaviour>().ToList())
                {
                    if (active) Wake(mb);
                    else Call(mb, "OnDisable");
                }
            }
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        static void Call(MonoBehaviour mb, string name, params object[] args)
        {
            Type type = mb.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                {
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
                }
                methods[(type, name)] = method;
            }
            if (method == null) return;
            try
            {
                method.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Report(e);
            }
        }

        public static void Report(Exception e)
        {
            Errors.Add(e);
            Debug.LogError(e);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            Guard(() => Step(co));
            if (!co.done) coroutines.Add(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines.Where(c => c.owner == owner)) co.done = true;
        }

        static void Step(Coroutine co)
        {
            co.waitFor = null;
            co.done = true;
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                if (!top.MoveNext())
                {
                    co.stack.Pop();
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    co.stack.Push(nested);
                    continue;
                }
                co.waitFor = top.Current;
                if (co.waitFor is WaitForSeconds w) co.waitUntil = Time.time + w.seconds;
                co.done = false;
                return;
            }
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitFor;
        internal float waitUntil;
        internal bool done;

        internal bool IsReady()
        {
            switch (waitFor)
            {
                case WaitForSeconds _: return waitUntil <= Time.time;
                case AsyncOperation op: return op.isDone;
                case Coroutine other: return other.done;
                default: return true;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public virtual bool isDone { get; internal set; }
    }
}
