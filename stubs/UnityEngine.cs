// A stand-in for the Unity engine: only the members that src/ calls, and the engine's own part
// (Engine) that loads a scene's behaviours, runs the frames, the invokes and the coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public static class Engine {
        public static readonly List<MonoBehaviour> scene = new List<MonoBehaviour>();
        static readonly List<(float at, Action run, object call)> pending = new List<(float, Action, object)>();
        public static string nextScene;
        public static bool quitting;

        public static void Load(params MonoBehaviour[] behaviours) {
            scene.Clear();
            pending.Clear();
            nextScene = null;
            scene.AddRange(behaviours);
            foreach (var b in behaviours) Call(b, "Start");
        }

        public static void Step() {
            foreach (var name in new[] { "FixedUpdate", "Update" })
                foreach (var b in scene) Call(b, name);
            Time.time += Time.deltaTime;
            var due = pending.Where(p => p.at <= Time.time + Time.deltaTime / 2).OrderBy(p => p.at).ToList();
            pending.RemoveAll(due.Contains);
            foreach (var p in due) p.run();
        }

        public static void Call(object target, string method, params object[] args) {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
        }

        internal static void After(float seconds, Action run, object call = null) {
            pending.Add((Time.time + seconds, run, call));
        }

        internal static bool Pending(object call) {
            return pending.Any(p => Equals(p.call, call));
        }
    }

    public class MonoBehaviour {
        public Transform transform { get; } = new Transform();

        public static T FindObjectOfType<T>() where T : MonoBehaviour {
            return Engine.scene.OfType<T>().FirstOrDefault();
        }

        public void Invoke(string method, float time) {
            Engine.After(time, () => Engine.Call(this, method), (this, method));
        }

        public bool IsInvoking(string method) {
            return Engine.Pending((this, method));
        }

        public void StartCoroutine(IEnumerator routine) {
            // Only WaitForSeconds may be yielded here; Unity also accepts null and other yield
            // instructions.
            if (routine.MoveNext()) Engine.After(((WaitForSeconds)routine.Current).seconds, () => StartCoroutine(routine));
        }
    }

    public class WaitForSeconds {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class GameObject {
        public string tag;
        public bool activeSelf = true;
        public Transform transform { get; } = new Transform();
        public void SetActive(bool value) { activeSelf = value; }
    }

    public class Collider {
        public GameObject gameObject;
        public string tag => gameObject.tag;
    }

    public class Collision {
        public Collider collider;
    }

    public class Transform {
        public Vector3 position;
        public Vector3 eulerAngles;
        /// <summary>
        /// This moves in world space; Unity's Translate moves along the object's own axes by
        /// default.
        /// </summary>
        public void Translate(float x, float y, float z) { position = new Vector3(position.x + x, position.y + y, position.z + z); }
        /// <summary>
        /// Angles add up with no wrapping here; Unity keeps eulerAngles between 0 and 360.
        /// </summary>
        public void Rotate(float x, float y, float z) { eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z); }
    }

    public struct Vector3 {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        /// <summary>
        /// Indices other than 0 and 1 mean z here; Unity throws for any index outside 0 to 2.
        /// </summary>
        public float this[int i] {
            get { return i == 0 ? x : i == 1 ? y : z; }
            set { if (i == 0) x = value; else if (i == 1) y = value; else z = value; }
        }
    }

    public class TextMesh { public string text; }
    public class Animator {
        public string trigger;
        public void SetTrigger(string name) { trigger = name; }
    }
    public class Rigidbody { }

    public static class Input {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>
        /// An unset axis reads 0 here; Unity throws for an axis that is not in its input settings.
        /// </summary>
        public static float GetAxis(string name) { return axes.TryGetValue(name, out var v) ? v : 0; }
    }

    public static class Time {
        public static float deltaTime = 0.02f;
        public static float time;
    }

    public static class Random {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Debug {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public static class Application {
        public static void Quit() { Engine.quitting = true; }
    }
}

namespace UnityEngine.UI {
    public class Text { public string text; }
}

namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        /// <summary>
        /// This only records the name, unlike Unity, which loads the scene itself.
        /// </summary>
        public static void LoadScene(string name) { Engine.nextScene = name; }
    }
}
