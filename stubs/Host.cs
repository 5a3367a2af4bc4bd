// Stand-in for the game engine (UnityEngine): the loop that the engine runs. The example and the
// tests call it to run frames: each frame starts new scripts, then runs FixedUpdate (and moves
// bodies), Update, the coroutines, the animations and LateUpdate, then destroys what is due.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(Object target, float time)> doomed = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frame;
        static bool inFrame, unloadRequested;

        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public string name;
            public int wakeFrame;
            public float wakeTime;
        }

        /// <summary>
        /// Starts from an empty scene with the engine's clock, input and screen as they are at start.
        /// </summary>
        public static void NewScene()
        {
            Unload();
            Time.Reset();
            Application.Reset();
            Input.Reset();
            Screen.width = 1024;
            Screen.height = 768;
        }

        /// <summary>
        /// Takes the object and its children out of the scene, to be copied by Instantiate, as the
        /// engine keeps a prefab.
        /// </summary>
        public static GameObject Prefab(GameObject template)
        {
            objects.Remove(template);
            foreach (Transform child in template.transform.children)
                Prefab(child.gameObject);
            return template;
        }

        public static void Run(float seconds, float frameTime = 0.02f)
        {
            for (int i = (int)Math.Round(seconds / frameTime); i > 0; i--)
                Frame(frameTime);
        }

        public static void Frame(float frameTime = 0.02f)
        {
            frame++;
            inFrame = true;
            Time.Advance(frameTime);
            foreach (MonoBehaviour behaviour in Live<MonoBehaviour>())
                if (!behaviour.started && behaviour.enabled)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start", null);
                }
            if (Time.timeScale > 0)
            {
                Each("FixedUpdate");
                foreach (Rigidbody body in Live<Rigidbody>())
                    body.Move(Time.deltaTime);
            }
            Each("Update");
            foreach (Routine routine in routines.ToArray())
                if (!routine.owner || !routine.owner.gameObject.activeInHierarchy)
                    routines.Remove(routine);
                else if (frame >= routine.wakeFrame && Time.time >= routine.wakeTime)
                    Resume(routine);
            foreach (Component component in Live<Component>())
                component.Step(Time.deltaTime);
            Each("LateUpdate");
            foreach (var entry in doomed.ToArray())
                if (entry.time <= Time.time)
                {
                    doomed.Remove(entry);
                    Kill(entry.target);
                }
            inFrame = false;
            if (unloadRequested)
                Unload();
            Input.EndFrame();
        }

        internal static IEnumerable<T> Live<T>() where T : Component
        {
            foreach (GameObject obj in objects.ToArray())
                if (!obj.destroyed && obj.activeInHierarchy)
                    foreach (Component component in obj.components.ToArray())
                        if (component is T found && !component.destroyed)
                            yield return found;
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour behaviour in Live<MonoBehaviour>())
                if (behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                    Call(behaviour, message, null);
        }

        /// <summary>
        /// Calls the named method, public or not, if the script has it; an IEnumerator that it
        /// returns runs as a coroutine.
        /// </summary>
        internal static object Call(MonoBehaviour behaviour, string name, object argument)
        {
            if (!methods.TryGetValue((behaviour.GetType(), name), out MethodInfo method))
                methods[(behaviour.GetType(), name)] = method = behaviour.GetType()
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            if (method == null)
                return null;
            object result;
            try
            {
                result = method.Invoke(behaviour, method.GetParameters().Length == 1 ? new[] { argument } : null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            if (result is IEnumerator routine)
                StartRoutine(behaviour, routine, name);
            return result;
        }

        /// <summary>
        /// Starts the coroutine; one that the named method returned keeps the name, for
        /// StopCoroutine.
        /// </summary>
        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body, string name = null)
        {
            var routine = new Routine { owner = owner, body = body, name = name };
            if (Resume(routine))
                routines.Add(routine);
            return new Coroutine();
        }

        internal static void StopRoutines(MonoBehaviour owner, string name) => routines.RemoveAll(routine => routine.owner == owner && routine.name == name);

        /// <summary>
        /// Runs the coroutine to its next yield; WaitForSeconds waits in game time, anything else
        /// until the next frame.
        /// </summary>
        static bool Resume(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return false;
            }
            routine.wakeFrame = frame + 1;
            routine.wakeTime = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            return true;
        }

        internal static void Doom(Object target, float time) => doomed.Add((target, time));

        static void Kill(Object target)
        {
            if (target is GameObject obj)
            {
                foreach (Transform child in obj.transform.children.ToArray())
                    Kill(child.gameObject);
                foreach (Component component in obj.components)
                    component.destroyed = true;
                obj.transform.SetParent(null);
                objects.Remove(obj);
            }
            else if (target is Component component)
                component.gameObject.components.Remove(component);
            target.destroyed = true;
        }

        internal static void UnloadScene()
        {
            if (inFrame)
                unloadRequested = true;
            else
                Unload();
        }

        static void Unload()
        {
            foreach (GameObject obj in objects.ToArray())
                if (obj.transform.parent == null)
                    Kill(obj);
            routines.Clear();
            doomed.Clear();
            unloadRequested = false;
        }
    }
}
