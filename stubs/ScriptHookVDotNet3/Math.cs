// Stand-in for ScriptHookVDotNet v3 (GTA.Math): the vector that src/ uses.
using System;

namespace GTA.Math
{
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public float DistanceTo(Vector3 position)
        {
            float dx = position.X - X, dy = position.Y - Y, dz = position.Z - Z;
            return (float)System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        public static Vector3 operator *(Vector3 a, float s) => new Vector3(a.X * s, a.Y * s, a.Z * s);

        /// <summary>
        /// Prints an invariant "(x.xx, y.yy, z.zz)", unlike ScriptHookVDotNet, whose Vector3 prints
        /// "X:… Y:… Z:…".
        /// </summary>
        public override string ToString() => FormattableString.Invariant($"({X:0.00}, {Y:0.00}, {Z:0.00})");
    }
}
