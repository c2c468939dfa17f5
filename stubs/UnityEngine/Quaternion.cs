// Stand-in for the game engine's Quaternion, not the engine: a rotation.
using System;

namespace UnityEngine {
    public struct Quaternion {
        /// <summary>
        /// These parts are internal here, so only this library reads them; Unity makes x, y, z and
        /// w public.
        /// </summary>
        internal float x;
        internal float y;
        internal float z;
        internal float w;

        public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

        // Degrees about z, then x, then y, as the engine turns them.
        public static Quaternion Euler (float x, float y, float z) {
            return Turn(0, 1, 0, y) * Turn(1, 0, 0, x) * Turn(0, 0, 1, z);
        }

        static Quaternion Turn (float ax, float ay, float az, float degrees) {
            double half = degrees * Math.PI / 360;
            float sin = (float) Math.Sin(half);
            return new Quaternion { x = ax * sin, y = ay * sin, z = az * sin, w = (float) Math.Cos(half) };
        }

        public static Quaternion operator * (Quaternion a, Quaternion b) {
            return new Quaternion {
                w = a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z,
                x = a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                y = a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                z = a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w
            };
        }

        public static Vector3 operator * (Quaternion q, Vector3 v) {
            Quaternion turned = q * new Quaternion { x = v.x, y = v.y, z = v.z } * new Quaternion { x = -q.x, y = -q.y, z = -q.z, w = q.w };
            return new Vector3 { x = turned.x, y = turned.y, z = turned.z };
        }
    }
}
