// Stand-in for the Unity engine, not the engine: the vectors and colours that the game's scripts use.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float sqrMagnitude => x * x + y * y;
        public float magnitude => MathF.Sqrt(sqrMagnitude);
        public Vector2 normalized => magnitude > 0 ? this * (1 / magnitude) : this;

        public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);

        public static float Distance(Vector2 a, Vector2 b) => (a - b).magnitude;

        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            Vector2 toTarget = target - current;
            return toTarget.magnitude <= maxDistanceDelta ? target : current + toTarget.normalized * maxDistanceDelta;
        }

        public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);

        /// <summary>
        /// Prints only x and y, to one decimal, whereas Unity's Vector3.ToString also prints z.
        /// </summary>
        public override string ToString() => FormattableString.Invariant($"({x:0.0}, {y:0.0})");
    }

    public readonly record struct Color(float r, float g, float b, float a = 1)
    {
        public static Color red => new(1, 0, 0);
        public static Color blue => new(0, 0, 1);
        /// <summary>
        /// Unity's Color.yellow is (1, 0.92, 0.016, 1); here it is pure (1, 1, 0).
        /// </summary>
        public static Color yellow => new(1, 1, 0);
        public static Color white => new(1, 1, 1);
    }
}
