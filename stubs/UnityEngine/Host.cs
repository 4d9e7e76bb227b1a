// Not part of Unity: the host's side of this stand-in. Unity builds a scene from its file and runs
// frames; here a host builds the objects, fills their serialized fields and calls Frame.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>The scene's objects.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<GameObject> destroying = new HashSet<GameObject>();

        /// <summary>Fills a serialized field as a scene file would.</summary>
        public static T Fill<T>(this T component, string field, object value) where T : Component
        {
            component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
            return component;
        }

        /// <summary>
        /// One frame: Start once before the first Update of each script, Update, the physics messages,
        /// the coroutines, then the removal of what was destroyed.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.frameCount++;
            var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            bool Running(MonoBehaviour b) => b.enabled && b.gameObject.activeSelf;
            foreach (var behaviour in behaviours.Where(b => !b.started))
                if (Running(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            foreach (var behaviour in behaviours)
                if (behaviour.started && Running(behaviour)) Call(behaviour, "Update");
            Input.pressed.Clear();
            Physics.Step();
            foreach (var coroutine in coroutines.ToList())
                if (coroutine.owner.destroyed || coroutine.Ready && !coroutine.Step()) coroutines.Remove(coroutine);
            foreach (var gameObject in destroying)
            {
                gameObject.destroyed = true;
                gameObject.components.ForEach(c => c.destroyed = true);
                objects.Remove(gameObject);
            }
            destroying.Clear();
        }

        static void Call(MonoBehaviour behaviour, string method) =>
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes)?.Invoke(behaviour, null);

        /// <summary>Clears the scene and every static state of the stand-in, for tests.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            destroying.Clear();
            Physics.touching.Clear();
            Time.timeScale = 1;
            Time.deltaTime = Time.time = 0;
            Time.frameCount = 0;
            PlayerPrefs.values.Clear();
            Input.axes.Clear();
            Input.buttons.Clear();
            Input.pressed.Clear();
            Input.acceleration = Vector3.zero;
            Input.touches = new Touch[0];
            Application.quitRequested = false;
            Application.openedURL = null;
            SceneManager.active = default;
            Advertisement.ready.Clear();
            Advertisement.gameId = null;
        }
    }
}
