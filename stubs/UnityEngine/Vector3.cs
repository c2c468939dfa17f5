// Stand-in for the game engine's Vector3, not the engine.
using System;

namespace UnityEngine {
    /// <summary>
    /// There is no == here, unlike Unity's tolerant one; only exact Equals.
    /// </summary>
    public struct Vector3 {
        public float x;
        public float y;
        public float z;

        public static Vector3 zero { get { return new Vector3(); } }

        public static float Distance (Vector3 a, Vector3 b) {
            Vector3 gap = a - b;
            return (float) Math.Sqrt(Dot(gap, gap));
        }

        public static float Dot (Vector3 a, Vector3 b) {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }

        public static Vector3 operator + (Vector3 a, Vector3 b) {
            return new Vector3 { x = a.x + b.x, y = a.y + b.y, z = a.z + b.z };
        }

        public static Vector3 operator - (Vector3 a, Vector3 b) {
            return a + -b;
        }

        public static Vector3 operator - (Vector3 a) {
            return a * -1;
        }

        public static Vector3 operator * (Vector3 a, float d) {
            return new Vector3 { x = a.x * d, y = a.y * d, z = a.z * d };
        }
    }
}
