// Stand-in for the Unity engine (not Unity itself): the host's part. It plays frames of 1/60 s over
// the scene, sends the engine's messages by name, runs coroutines, Invokes and Destroys, and turns
// mouse presses and overlapping CircleCollider2Ds into the mouse and 2D trigger messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Player
    {
        const double Epsilon = 1e-6;

        sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double time;
            public float rate;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<(Object target, double time)> destroys = new List<(Object, double)>();
        static HashSet<(CircleCollider2D, CircleCollider2D)> touching = new HashSet<(CircleCollider2D, CircleCollider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static GameObject pressed;
        static double time;
        static int frame;

        public static void Step()
        {
            frame++;
            // Unlike Unity's measured frame time, each frame advances time by exactly timeScale /
            // 60 s, so Run(1f) is 60 frames and moves Time.time on by 1.0.
            Time.deltaTime = Time.timeScale / 60f;
            time += Time.deltaTime;
            Time.time = (float)time;

            foreach (MonoBehaviour behaviour in Behaviours(false))
            {
                bool live = behaviour.gameObject.activeInHierarchy;
                if (live && !behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Send(behaviour, "Awake");
                }
                bool enabled = live && behaviour.enabled;
                if (enabled && !behaviour.enableSent)
                {
                    Send(behaviour, "OnEnable");
                }
                behaviour.enableSent = enabled;
            }
            foreach (MonoBehaviour behaviour in Behaviours(true))
            {
                if (!behaviour.started && Runs(behaviour))
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            Triggers();
            if (pressed)
            {
                SendAll(pressed, "OnMouseDrag");
            }
            foreach (MonoBehaviour behaviour in Behaviours(true))
            {
                if (behaviour.started && Runs(behaviour))
                {
                    Send(behaviour, "Update");
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutines.Contains(coroutine) && frame >= coroutine.resumeFrame && time + Epsilon >= coroutine.resumeTime)
                {
                    coroutine.download?.Wait();
                    Advance(coroutine);
                }
            }
            foreach (Invocation invocation in invocations.ToArray())
            {
                if (invocations.Contains(invocation) && time + Epsilon >= invocation.time)
                {
                    if (invocation.rate > 0f)
                    {
                        invocation.time += invocation.rate;
                    }
                    else
                    {
                        invocations.Remove(invocation);
                    }
                    Send(invocation.owner, invocation.method);
                }
            }
            foreach (var due in destroys.ToArray())
            {
                if (time + Epsilon >= due.time)
                {
                    destroys.Remove(due);
                    Remove(due.target);
                }
            }
        }

        public static void Run(float seconds)
        {
            // Seconds round to whole frames: Run(0.01f) runs one frame and Run(0.005f) runs none.
            for (int i = (int)Math.Round(seconds * 60f); i > 0; i--)
            {
                Step();
            }
        }

        public static void MouseDown(Vector3 screenPoint)
        {
            Input.mousePosition = screenPoint;
            Vector3 point = Camera.main.ScreenToWorldPoint(screenPoint);
            pressed = null;
            foreach (CircleCollider2D collider in Colliders())
            {
                // Only enabled CircleCollider2Ds on active objects can be pressed, tested by
                // distance in x and y. Among several hits the lowest z wins, and on equal z the
                // later one, where Unity raycasts against every collider shape.
                if (Distance(collider.transform.position, point) <= collider.radius
                    && (pressed == null || collider.transform.position.z <= pressed.transform.position.z))
                {
                    pressed = collider.gameObject;
                }
            }
            if (pressed)
            {
                SendAll(pressed, "OnMouseDown");
            }
        }

        public static void MouseMove(Vector3 screenPoint) => Input.mousePosition = screenPoint;

        public static void MouseUp()
        {
            GameObject released = pressed;
            pressed = null;
            if (released)
            {
                SendAll(released, "OnMouseUp");
            }
        }

        public static void Clear()
        {
            foreach (GameObject o in objects)
            {
                o.destroyed = true;
                o.components.ForEach(c => c.destroyed = true);
            }
            objects.Clear();
            coroutines.Clear();
            invocations.Clear();
            destroys.Clear();
            touching.Clear();
            pressed = null;
            time = 0;
            frame = 0;
            Time.time = Time.deltaTime = 0f;
            Time.timeScale = 1f;
            Input.mousePosition = new Vector3(0f, 0f);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = owner };
            coroutine.routines.Push(routine);
            coroutines.Add(coroutine);
            Advance(coroutine);
            return coroutine;
        }

        internal static void StopCoroutines(GameObject owner)
        {
            coroutines.RemoveAll(c => c.owner.gameObject == owner);
            owner.transform.children.ForEach(child => StopCoroutines(child.gameObject));
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float rate) =>
            invocations.Add(new Invocation { owner = owner, method = method, time = time + delay, rate = rate });

        internal static void CancelInvoke(MonoBehaviour owner) => invocations.RemoveAll(i => i.owner == owner);

        internal static void Destroy(Object target, float delay)
        {
            if (target)
            {
                destroys.Add((target, time + delay));
            }
        }

        /// <summary>
        /// Removed objects and components get no OnDisable or OnDestroy message here, unlike Unity.
        /// </summary>
        static void Remove(Object target)
        {
            if (!target)
            {
                return;
            }
            if (target is GameObject removed)
            {
                removed.transform.children.ToList().ForEach(child => Remove(child.gameObject));
                removed.transform.parent?.children.Remove(removed.transform);
                StopCoroutines(removed);
                objects.Remove(removed);
                removed.components.ToList().ForEach(Remove);
            }
            else if (target is Component component)
            {
                component.gameObject.components.Remove(component);
                coroutines.RemoveAll(c => c.owner == component);
                invocations.RemoveAll(i => i.owner == component);
            }
            target.destroyed = true;
        }

        static void Advance(Coroutine coroutine)
        {
            coroutine.download = null;
            while (coroutine.routines.Count > 0)
            {
                IEnumerator routine = coroutine.routines.Peek();
                if (!routine.MoveNext())
                {
                    coroutine.routines.Pop();
                    continue;
                }
                if (routine.Current is IEnumerator inner)
                {
                    coroutine.routines.Push(inner);
                    continue;
                }
                coroutine.resumeFrame = frame + 1;
                // Any yield other than WaitForSeconds, an IEnumerator or a WWW resumes on the next
                // frame. So a yielded Coroutine, WaitUntil or WaitForEndOfFrame does not wait as
                // it would in Unity.
                coroutine.resumeTime = routine.Current is WaitForSeconds wait ? time + wait.seconds : 0;
                coroutine.download = routine.Current as WWW;
                return;
            }
            coroutines.Remove(coroutine);
        }

        static void Triggers()
        {
            List<CircleCollider2D> colliders = Colliders();
            var now = new HashSet<(CircleCollider2D, CircleCollider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    // Any two overlapping enabled circles, touching edges included, exchange
                    // trigger messages. Unlike Unity, this needs no Rigidbody2D or trigger flag,
                    // and each collider's scale is ignored.
                    if (Distance(colliders[i].transform.position, colliders[j].transform.position) <= colliders[i].radius + colliders[j].radius)
                    {
                        now.Add((colliders[i], colliders[j]));
                    }
                }
            }
            foreach (var pair in now)
            {
                if (!touching.Contains(pair))
                {
                    SendPair(pair, "OnTriggerEnter2D");
                }
                SendPair(pair, "OnTriggerStay2D");
            }
            foreach (var pair in touching)
            {
                if (!now.Contains(pair))
                {
                    SendPair(pair, "OnTriggerExit2D");
                }
            }
            touching = now;
        }

        static void SendPair((CircleCollider2D a, CircleCollider2D b) pair, string message)
        {
            if (pair.a.gameObject && pair.b.gameObject)
            {
                SendAll(pair.a.gameObject, message, pair.b);
                SendAll(pair.b.gameObject, message, pair.a);
            }
        }

        static List<CircleCollider2D> Colliders() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<CircleCollider2D>()).Where(c => c.enabled).ToList();

        static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));

        static IEnumerable<MonoBehaviour> Behaviours(bool onlyActive) =>
            objects.Where(o => !onlyActive || o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Runs(MonoBehaviour behaviour) => !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        static void SendAll(GameObject target, string message, object argument = null)
        {
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToList())
            {
                Send(behaviour, message, argument);
            }
        }

        static void Send(MonoBehaviour behaviour, string message, object argument = null)
        {
            if (!messages.TryGetValue((behaviour.GetType(), message), out MethodInfo method))
            {
                for (Type type = behaviour.GetType(); type != null && method == null; type = type.BaseType)
                {
                    method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message);
                }
                messages[(behaviour.GetType(), message)] = method;
            }
            try
            {
                method?.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
