// Plain stand-in for the Unity engine (UnityEngine), so the game's scripts run without Unity.
// The host's part: the player loop that runs frames, the contacts that physics would deliver,
// the mouse, the editor's wiring of a script's references, and a reset between runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Game time that one frame takes at Time.timeScale 1.
        /// </summary>
        public const float frameTime = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour script, string methodName, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
        internal static int activeScene;
        static int? sceneToLoad;
        static int frameCount;

        /// <summary>
        /// The mouse as the host sets it: its position, and whether the left button goes down or
        /// up during the next frame (cleared after it).
        /// </summary>
        public static Vector3 mousePosition;
        public static bool mouseButtonDown, mouseButtonUp;

        /// <summary>
        /// The objects that are not destroyed, in creation order.
        /// </summary>
        public static IReadOnlyList<GameObject> Objects
        {
            get { return objects; }
        }

        /// <summary>
        /// Forgets every object, pref, timer and setting, and makes the scene the active one.
        /// </summary>
        public static void Reset(int activeSceneBuildIndex = 0)
        {
            foreach (GameObject obj in objects)
            {
                obj.destroyed = true;
            }
            objects.Clear();
            scripts.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroys.Clear();
            activeScene = activeSceneBuildIndex;
            sceneToLoad = null;
            mousePosition = new Vector3(0, 0, 0);
            mouseButtonDown = mouseButtonUp = false;
            frameCount = 0;
            Time.now = 0;
            Time.timeScale = 1;
            PlayerPrefs.values.Clear();
            Screen.SetResolution(1920, 1080, true);
            Application.openedURL = null;
            Application.quitRequested = false;
            Advertisement.Reset();
        }

        /// <summary>
        /// One frame as Unity runs it: a scene load asked for before it; Awake, then Start, for
        /// every script not yet started, in creation order; Update for each enabled script on an
        /// active object; coroutines; Invoke; the Destroys that are due. Game time then moves on
        /// by frameTime times Time.timeScale.
        /// </summary>
        public static void RunFrame()
        {
            frameCount++;
            if (sceneToLoad.HasValue)
            {
                foreach (GameObject obj in objects.ToList())
                {
                    DestroyNow(obj);
                }
                activeScene = sceneToLoad.Value;
                sceneToLoad = null;
            }
            foreach (MonoBehaviour script in Live().Where(s => !s.awoken))
            {
                script.awoken = true;
                Call(script, "Awake", null);
            }
            foreach (MonoBehaviour script in Live().Where(s => s.awoken && !s.started && s.enabled))
            {
                script.started = true;
                Call(script, "Start", null);
            }
            foreach (MonoBehaviour script in Live().Where(s => s.started && s.enabled))
            {
                Call(script, "Update", null);
            }
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (!IsLive(coroutine.owner))
                {
                    coroutines.Remove(coroutine);
                }
                else if (frameCount >= coroutine.resumeFrame && Time.now >= coroutine.resumeTime)
                {
                    Step(coroutine);
                }
            }
            foreach (var invoke in invokes.Where(i => Time.now >= i.due).ToList())
            {
                invokes.Remove(invoke);
                if (!invoke.script.destroyed)
                {
                    Call(invoke.script, invoke.methodName, null);
                }
            }
            foreach (var destroy in destroys.Where(d => Time.now >= d.due).ToList())
            {
                destroys.Remove(destroy);
                DestroyNow(destroy.obj);
            }
            mouseButtonDown = mouseButtonUp = false;
            Time.now += frameTime * Time.timeScale;
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                RunFrame();
            }
        }

        /// <summary>
        /// A trigger contact between two colliders, delivered to both objects as Unity's physics
        /// does (message: OnTriggerEnter2D, OnTriggerStay2D or OnTriggerExit2D). A disabled
        /// collider, or one on an object that is inactive or gone, makes no contact.
        /// </summary>
        public static void Trigger(string message, Collider2D a, Collider2D b)
        {
            if (Touches(a) && Touches(b))
            {
                a.gameObject.SendMessage(message, b);
                b.gameObject.SendMessage(message, a);
            }
        }

        /// <summary>
        /// A collision between two colliders (OnCollisionEnter2D or OnCollisionStay2D), delivered
        /// to both, each seeing the other's object and the relative velocity.
        /// </summary>
        public static void Collide(string message, Collider2D a, Collider2D b, Vector2 relativeVelocity)
        {
            if (Touches(a) && Touches(b))
            {
                a.gameObject.SendMessage(message, new Collision2D(b.gameObject, relativeVelocity));
                b.gameObject.SendMessage(message, new Collision2D(a.gameObject, -relativeVelocity));
            }
        }

        /// <summary>
        /// What the editor does for a scene: every public reference of the script that is still
        /// empty gets its own object, named after the field, holding a component of the field's
        /// type (a Button with its Image), or an asset (Sprite, AudioClip) of that name.
        /// GameObject references are left to the host.
        /// </summary>
        public static void Wire(MonoBehaviour script)
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Type type = field.FieldType;
                if (field.GetValue(script) != null || type == typeof(GameObject) || !typeof(Object).IsAssignableFrom(type))
                {
                    continue;
                }
                if (typeof(Component).IsAssignableFrom(type))
                {
                    var holder = new GameObject(field.Name);
                    field.SetValue(script, holder.AddComponent(type));
                    if (type == typeof(Button))
                    {
                        holder.AddComponent<Image>();
                    }
                }
                else
                {
                    var asset = (Object)Activator.CreateInstance(type);
                    asset.name = field.Name;
                    field.SetValue(script, asset);
                }
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        internal static void Invoke(MonoBehaviour script, string methodName, float time)
        {
            invokes.Add((script, methodName, Time.now + time));
        }

        internal static void Destroy(Object obj, float delay)
        {
            destroys.Add((obj, Time.now + delay));
        }

        internal static void LoadScene(int sceneBuildIndex)
        {
            sceneToLoad = sceneBuildIndex;
        }

        /// <summary>
        /// Calls a method of the script by name, private ones included, with the value if the
        /// method takes one. A script without that method is left alone, as Unity does.
        /// </summary>
        internal static void Call(MonoBehaviour script, string methodName, object value)
        {
            MethodInfo method = script.GetType()
                .GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == methodName && Accepts(m.GetParameters(), value));
            if (method != null)
            {
                object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
                method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            }
        }

        static bool Accepts(ParameterInfo[] parameters, object value)
        {
            return parameters.Length == 0
                || (parameters.Length == 1 && value != null && parameters[0].ParameterType.IsInstanceOfType(value));
        }

        static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            coroutine.resumeFrame = frameCount + 1;
            coroutine.resumeTime = coroutine.routine.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
        }

        static List<MonoBehaviour> Live()
        {
            scripts.RemoveAll(s => s.destroyed);
            return scripts.Where(IsLive).ToList();
        }

        static bool IsLive(MonoBehaviour script)
        {
            return !script.destroyed && script.gameObject.activeInHierarchy;
        }

        static bool Touches(Collider2D collider)
        {
            return !collider.destroyed && collider.enabled && collider.gameObject.activeInHierarchy;
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                objects.Remove(gameObject);
                foreach (Component component in gameObject.components)
                {
                    component.destroyed = true;
                }
                foreach (Transform child in gameObject.transform.children.ToList())
                {
                    DestroyNow(child.gameObject);
                }
                gameObject.transform.parent = null;
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }
        }
    }
}
