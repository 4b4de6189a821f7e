// Stand-in for the Unity engine, not the engine: its player loop, keyboard, clock, console and scenes,
// with the few additions that the host needs (the keys held, the scenes by build index, RunFrame).
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new();
        internal static readonly HashSet<Object> destroyed = new();
        static HashSet<(Collider2D, Collider2D)> touching = new();

        // Runs one frame; false when the scene asked for is not in the list.
        public static bool RunFrame()
        {
            if (SceneManagement.SceneManager.pending is int index)
            {
                if (index >= SceneManagement.SceneManager.scenes.Count)
                {
                    return false;
                }
                objects.Clear();
                touching.Clear();
                SceneManagement.SceneManager.pending = null;
                SceneManagement.SceneManager.active = index;
                SceneManagement.SceneManager.scenes[index]();
            }
            foreach (var behaviour in Components<MonoBehaviour>().Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            Send("FixedUpdate");
            foreach (var body in Components<Rigidbody2D>())
            {
                // Bodies move once per frame by velocity times 0.02, with no gravity or collision
                // response, unlike Unity's Rigidbody2D.
                body.transform.position = (Vector2)body.transform.position + body.velocity * Time.deltaTime;
            }
            Collide();
            Send("Update");
            foreach (var animator in Components<Animator>())
            {
                animator.Advance();
            }
            objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            return true;
        }

        static List<T> Components<T>() => objects.SelectMany(o => o.components.OfType<T>()).ToList();

        /// <summary>
        /// Every pair closer than the sum of their radii gets OnTriggerEnter2D once on first
        /// contact, with no isTrigger flag or Rigidbody2D needed, unlike Unity, which requires
        /// them.
        /// </summary>
        static void Collide()
        {
            var colliders = Components<Collider2D>();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var (a, b) = (colliders[i], colliders[j]);
                    if (Vector2.Distance(a.transform.position, b.transform.position) < a.radius + b.radius)
                    {
                        now.Add((a, b));
                    }
                }
            }
            foreach (var (a, b) in now.Except(touching).ToList())
            {
                a.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(m => Send(m, "OnTriggerEnter2D", b));
                b.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(m => Send(m, "OnTriggerEnter2D", a));
            }
            touching = now;
        }

        static void Send(string message) => Components<MonoBehaviour>().ForEach(b => Send(b, message));

        static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public static class Input
    {
        public static string keys = "";

        public static float GetAxisRaw(string axisName) => axisName == "Horizontal" ? Held('d') - Held('a') : Held('w') - Held('s');

        static float Held(char key) => keys.Contains(key) ? 1 : 0;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 s here, while Unity's value varies from frame to frame.
        /// </summary>
        public static float deltaTime => 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static readonly List<Action> scenes = new();
        internal static int? pending;
        internal static int active;

        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

        public static Scene GetActiveScene() => new() { buildIndex = active };
    }
}
