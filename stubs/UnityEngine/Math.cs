// Stand-in for the Unity engine's maths types (Vector3, Quaternion, Color, Rect, Random), done with
// System.Numerics: only what the game's scripts and their host call.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);

		public static float Distance (Vector3 a, Vector3 b) => N.Vector3.Distance(a.Numerics, b.Numerics);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator * (float d, Vector3 a) => a * d;
		public static Vector3 operator / (Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		internal N.Vector3 Numerics => new N.Vector3(x, y, z);
		internal static Vector3 From (N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

		public override string ToString () => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity => From(N.Quaternion.Identity);

		/// <summary>Degrees about an axis.</summary>
		public static Quaternion AngleAxis (float angle, Vector3 axis) =>
			From(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.Numerics), angle * MathF.PI / 180));

		/// <summary>Degrees: about z, then x, then y, as in Unity.</summary>
		public static Quaternion Euler (float x, float y, float z) =>
			AngleAxis(y, Vector3.up) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, new Vector3(0, 0, 1));

		/// <summary>Looks along forward with the world's up kept up (no roll).</summary>
		public static Quaternion LookRotation (Vector3 forward)
		{
			// A zero forward gives NaN here, as normalizing a zero vector does; Unity returns the
			// identity rotation instead.
			N.Vector3 f = N.Vector3.Normalize(forward.Numerics);
			return Euler(-MathF.Asin(f.Y) * 180 / MathF.PI, MathF.Atan2(f.X, f.Z) * 180 / MathF.PI, 0);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) => From(a.Numerics * b.Numerics);
		public static Vector3 operator * (Quaternion q, Vector3 v) => Vector3.From(N.Vector3.Transform(v.Numerics, q.Numerics));

		N.Quaternion Numerics => new N.Quaternion(x, y, z, w);
		static Quaternion From (N.Quaternion q) => new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color red => new Color(1, 0, 0);
		public static Color black => new Color(0, 0, 0);
	}

	/// <summary>GUI coordinates: y down from the top of the screen.</summary>
	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains (float px, float py) => px >= x && px < x + width && py >= y && py < y + height;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>max is exclusive.</summary>
		public static int Range (int min, int max) => random.Next(min, max);

		/// <summary>
		/// max is never returned in this stub, as NextDouble stays below 1; Unity's float Range
		/// includes max.
		/// </summary>
		public static float Range (float min, float max) => min + (float)random.NextDouble() * (max - min);
	}
}
