// Stand-in for the Unity engine, not the engine: the objects and components that the game's scripts call.
namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a destroyed GameObject leaves the scene here, because RunFrame removes only
        /// objects; a destroyed component stays, whereas Unity removes it.
        /// </summary>
        public static void Destroy(Object obj) => Engine.destroyed.Add(obj);

        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.transform.position = original.transform.position;
            var copies = new Dictionary<object, object> { [original] = copy, [original.transform] = copy.transform };
            foreach (var component in original.components)
            {
                var clone = component.Clone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour)
                {
                    behaviour.started = false;
                }
                copy.components.Add(clone);
                copies[component] = clone;
            }
            // Like Unity, only serialized fields are copied: the game's other private fields start anew.
            foreach (var clone in copy.components)
            {
                var fresh = Activator.CreateInstance(clone.GetType());
                foreach (var field in clone.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                {
                    if (field.IsPrivate && field.DeclaringType.Assembly != typeof(Object).Assembly && !field.IsDefined(typeof(SerializeField), false))
                    {
                        field.SetValue(clone, field.GetValue(fresh));
                    }
                    else if (field.GetValue(clone) is { } value && copies.TryGetValue(value, out var own))
                    {
                        field.SetValue(clone, own);
                    }
                }
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public bool CompareTag(string tag) => this.tag == tag;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        public bool CompareTag(string tag) => gameObject.CompareTag(tag);

        internal Component Clone() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class SerializeField : Attribute
    {
    }

    public class Sprite : Object
    {
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Component
    {
        /// <summary>
        /// Unity's Collider2D has no radius; here every collider is a circle of radius 0.5.
        /// </summary>
        public float radius = 0.5f;
    }

    public class Animator : Component
    {
        public string state { get; private set; } = "";
        public readonly Dictionary<string, string> next = new();
        readonly Dictionary<string, float> floats = new();
        float time;

        public void Play(string stateName)
        {
            if (stateName != state)
            {
                state = stateName;
                time = 0;
            }
        }

        public void SetFloat(string name, float value) => floats[name] = value;

        public float GetFloat(string name) => floats.GetValueOrDefault(name);

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new(state, time);

        /// <summary>
        /// Unlike Unity's controller-driven Animator, each state here lasts one second of frames
        /// and then moves to next[state] if that key is listed; otherwise the state stays and its
        /// time keeps growing.
        /// </summary>
        internal void Advance()
        {
            time += Time.deltaTime;
            if (time >= 1 && next.TryGetValue(state, out var following))
            {
                state = following;
                time -= 1;
            }
        }
    }

    public readonly record struct AnimatorStateInfo(string state, float normalizedTime)
    {
        public bool IsName(string name) => name == state;
    }
}
