// Stand-in for ScriptHookVDotNet 2's GTA.Math.
namespace GTA.Math;

public struct Vector3
{
    public float X, Y, Z;

    public Vector3(float x, float y, float z) => (X, Y, Z) = (x, y, z);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

    public static Vector3 operator *(Vector3 a, float f) => new(a.X * f, a.Y * f, a.Z * f);

    public override string ToString() => $"({X:0.##}, {Y:0.##}, {Z:0.##})";
}
