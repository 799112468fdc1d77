// Stand-in for what the Unity engine does around the scripts, since the engine cannot be had
// here: the frame loop, physics contacts, UI clicks and input, all fed by the host (a test or the
// example) that builds the objects as a scene would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<(MonoBehaviour script, string method, float due)> invocations = new List<(MonoBehaviour, string, float)>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly HashSet<string> keysDown = new HashSet<string>();
        internal static float time;
        internal static string activeScene = "";

        /// <summary>
        /// Starts afresh: no objects, no scene, time scale 1, no input, a new ad service.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            destroyQueue.Clear();
            invocations.Clear();
            axes.Clear();
            keysDown.Clear();
            time = 0;
            activeScene = "";
            Time.timeScale = 1;
            Time.deltaTime = 0;
            Application.internetReachability = Application.MachineReachability();
            GoogleMobileAds.Api.MobileAds.Reset();
        }

        /// <summary>
        /// Runs one frame of that many seconds: Start for scripts not yet started, FixedUpdate,
        /// bodies moved by their velocity, Update, due Invokes, then the destroys, with OnDestroy for
        /// the scripts on each object destroyed.
        /// </summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
            {
                if (Runs(script))
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            if (Time.deltaTime > 0)
            {
                Broadcast("FixedUpdate");
                foreach (Rigidbody2D body in objects.ToList().Where(o => o.activeSelf).Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b))
                {
                    body.transform.position = body.transform.position + (Vector3)body.velocity * Time.deltaTime;
                }
            }
            Broadcast("Update");
            foreach (var due in invocations.Where(i => i.due <= time).ToList())
            {
                invocations.Remove(due);
                if (due.script)
                {
                    Send(due.script, due.method);
                }
            }
            foreach (Object dead in destroyQueue)
            {
                dead.destroyed = true;
                GameObject gone = dead as GameObject;
                if (gone != null)
                {
                    objects.Remove(gone);
                    gone.components.ForEach(c => { c.destroyed = true; Send(c, "OnDestroy"); });
                }
            }
            destroyQueue.Clear();
            keysDown.Clear();
        }

        /// <summary>
        /// A physics contact between two colliders. When both are enabled and both objects active,
        /// the scripts on each side get OnTriggerEnter2D if either is a trigger, else
        /// OnCollisionEnter2D.
        /// </summary>
        public static void Touch(Collider2D a, Collider2D b)
        {
            if (!a.enabled || !b.enabled || !a.gameObject.activeSelf || !b.gameObject.activeSelf)
            {
                return;
            }
            bool trigger = a.isTrigger || b.isTrigger;
            foreach (var (self, other) in new[] { (a, b), (b, a) })
            {
                foreach (MonoBehaviour script in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                {
                    if (trigger)
                    {
                        Send(script, "OnTriggerEnter2D", typeof(Collider2D), other);
                    }
                    else
                    {
                        Send(script, "OnCollisionEnter2D", typeof(Collision2D), new Collision2D(other.gameObject));
                    }
                }
            }
        }

        /// <summary>
        /// A UI click, wired as in the Inspector: the action runs only when the button is
        /// interactable and its object active.
        /// </summary>
        public static void Click(Button button, Action action)
        {
            if (button.interactable && button.gameObject.activeSelf)
            {
                action();
            }
        }

        public static void SetAxis(string name, float value)
        {
            axes[name] = value;
        }

        /// <summary>
        /// The key reads as pressed during the next frame.
        /// </summary>
        public static void PressKey(string name)
        {
            keysDown.Add(name);
        }

        internal static void Send(Component target, string message, Type parameter = null, object argument = null)
        {
            Type[] types = parameter == null ? Type.EmptyTypes : new[] { parameter };
            MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, types, null);
            if (target is MonoBehaviour && method != null)
            {
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, parameter == null ? null : new[] { argument }, null);
            }
        }

        private static IEnumerable<MonoBehaviour> Scripts()
        {
            return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        private static bool Runs(MonoBehaviour script)
        {
            return script.gameObject.activeSelf && script.enabled && !script.destroyed;
        }

        private static void Broadcast(string message)
        {
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.started && Runs(script))
                {
                    Send(script, message);
                }
            }
        }
    }
}
