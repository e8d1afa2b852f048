// Stand-in for Unity's frame loop and scene loading (not the engine): the host builds scenes in
// code and runs frames; the scripts get Awake, Start, Update and coroutines as in Unity.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static Dictionary<int, UnityAction> builders = new Dictionary<int, UnityAction>();

        /// <summary>
        /// The host's builder of the scene with that build index.
        /// </summary>
        public static void AddScene(int sceneBuildIndex, UnityAction build)
        {
            builders[sceneBuildIndex] = build;
        }

        /// <summary>
        /// At once: every scene object goes, the builder runs, then the new scene wakes.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                go.destroyed = true;
            }
            GameObject.scene.Clear();
            PlayerLoop.Clear();
            PlayerLoop.loading = true;
            builders[sceneBuildIndex]();
            PlayerLoop.loading = false;
            PlayerLoop.Wake();
        }
    }
}

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static List<Component> components = new List<Component>();
        internal static List<GameObject> destroyQueue = new List<GameObject>();
        internal static bool loading;
        internal static int pendingScene = -1;
        static List<Routine> routines = new List<Routine>();
        static double time;
        static int frame;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int lastFrame;
        }

        /// <summary>
        /// One frame: Start once for each active, enabled behaviour that has not started, in the
        /// order the components were added; then Update; then coroutines and tweens; then
        /// destroys, a pending scene load, and the press and release flags clear.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            frame++;
            time += deltaTime;
            Time.deltaTime = deltaTime;
            for (int i = 0; i < components.Count; i++)
            {
                if (components[i] is MonoBehaviour behaviour && !behaviour.started && Running(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start", null);
                }
            }
            for (int i = 0; i < components.Count; i++)
            {
                if (components[i] is MonoBehaviour behaviour && behaviour.started && Running(behaviour))
                {
                    Call(behaviour, "Update", null);
                }
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.lastFrame < frame && time >= routine.resumeAt - 1e-5)
                {
                    Step(routine);
                }
            }
            DG.Tweening.Tweener.UpdateAll(deltaTime);
            foreach (GameObject go in destroyQueue.ToArray())
            {
                if (go.transform.parent != null)
                {
                    go.transform.Attach(null);
                }
                Remove(go);
            }
            destroyQueue.Clear();
            if (pendingScene >= 0)
            {
                int index = pendingScene;
                pendingScene = -1;
                SceneManager.LoadScene(index);
            }
            Input.EndFrame();
        }

        static bool Running(MonoBehaviour behaviour)
        {
            return behaviour.awoken && behaviour.enabled && !behaviour.destroyed && behaviour.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// Awake, once, for each component of an active scene object, in the order they were added.
        /// </summary>
        internal static void Wake()
        {
            if (loading)
            {
                return;
            }
            for (int i = 0; i < components.Count; i++)
            {
                Component component = components[i];
                if (!component.awoken && component.gameObject.inScene && component.gameObject.activeInHierarchy)
                {
                    component.awoken = true;
                    Call(component, "Awake", null);
                }
            }
        }

        internal static void Call(Component component, string methodName, object value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
                method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        /// <summary>
        /// Runs to the next yield: null resumes next frame, WaitForSeconds once that much frame time
        /// has passed. An inactive or destroyed owner ends it.
        /// </summary>
        static void Step(Routine routine)
        {
            if (!routine.owner || !routine.owner.gameObject.activeInHierarchy || !routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.resumeAt = time + (wait == null ? 0 : wait.seconds);
            routine.lastFrame = frame;
        }

        static void Remove(GameObject go)
        {
            go.destroyed = true;
            GameObject.scene.Remove(go);
            foreach (Component component in go.components)
            {
                component.destroyed = true;
                components.Remove(component);
            }
            foreach (Transform child in go.transform)
            {
                Remove(child.gameObject);
            }
        }

        internal static void Clear()
        {
            foreach (Component component in components)
            {
                component.destroyed = component.gameObject.inScene;
            }
            components.Clear();
            destroyQueue.Clear();
            routines.Clear();
            DG.Tweening.Tweener.tweens.Clear();
        }
    }
}
