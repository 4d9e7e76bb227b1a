// A plain stand-in for the Unity engine's Vector3 and Transform, not the engine.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public float magnitude => MathF.Sqrt(Dot(this, this));
        public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        public static Vector3 ClampMagnitude(Vector3 vector, float maxLength) => vector.magnitude > maxLength ? vector.normalized * maxLength : vector;
    }

    /// <summary>
    /// Unlike Unity's Transform, this has no parent, scale or rotation property; an object's turn
    /// lives only in its right, up and forward vectors.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 right { get; private set; } = Vector3.right;
        public Vector3 up { get; private set; } = Vector3.up;
        public Vector3 forward { get; private set; } = Vector3.forward;

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) => position += right * translation.x + up * translation.y + forward * translation.z;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        /// <summary>Turns by degrees about the object's own z, x and y axes, in that order.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Turn(forward, zAngle);
            Turn(right, xAngle);
            Turn(up, yAngle);
        }

        public void LookAt(Transform target)
        {
            forward = (target.position - position).normalized;
            right = Vector3.Cross(Vector3.up, forward).normalized;
            up = Vector3.Cross(forward, right);
        }

        void Turn(Vector3 axis, float degrees)
        {
            float angle = degrees * MathF.PI / 180, cos = MathF.Cos(angle), sin = MathF.Sin(angle);
            Vector3 Turned(Vector3 v) => v * cos + Vector3.Cross(axis, v) * sin + axis * (Vector3.Dot(axis, v) * (1 - cos));
            right = Turned(right);
            up = Turned(up);
            forward = Turned(forward);
        }
    }
}
