// Stand-in for Unity's engine: the value types and maths helpers the game's scripts use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		public override string ToString() { return string.Format("({0:F1}, {1:F1})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float distance = d.magnitude;
			if (distance <= maxDistanceDelta || distance == 0f) return target;
			return current + d * (maxDistanceDelta / distance);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static bool operator ==(Vector3 a, Vector3 b) { Vector3 d = a - b; return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector3 v && v.x == x && v.y == y && v.z == z; }
		public override int GetHashCode() { return HashCode.Combine(x, y, z); }

		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	/// <summary>A rotation kept as Euler angles, applied in Unity's order: z, then x, then y.</summary>
	public struct Quaternion
	{
		Vector3 euler;

		public static Quaternion identity { get { return new Quaternion(); } }

		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { euler = new Vector3(x, y, z) }; }

		/// <summary>
		/// The angles come back exactly as given, so Euler(-90, 0, 0) reports x as -90, unlike
		/// Unity, which reports angles normalised to the range from 0 up to 360, here 270.
		/// </summary>
		public Vector3 eulerAngles { get { return euler; } }

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			double rx = q.euler.x * Math.PI / 180, ry = q.euler.y * Math.PI / 180, rz = q.euler.z * Math.PI / 180;
			double x1 = v.x * Math.Cos(rz) - v.y * Math.Sin(rz), y1 = v.x * Math.Sin(rz) + v.y * Math.Cos(rz), z1 = v.z;
			double y2 = y1 * Math.Cos(rx) - z1 * Math.Sin(rx), z2 = y1 * Math.Sin(rx) + z1 * Math.Cos(rx);
			double x3 = x1 * Math.Cos(ry) + z2 * Math.Sin(ry), z3 = -x1 * Math.Sin(ry) + z2 * Math.Cos(ry);
			return new Vector3((float)x3, (float)y2, (float)z3);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
		public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
		public static Color cyan { get { return new Color(0f, 1f, 1f, 1f); } }
		public static Color yellow { get { return new Color(1f, 0.92156863f, 0.015686275f, 1f); } }

		public static Color Lerp(Color a, Color b, float t)
		{
			t = Mathf.Clamp(t, 0f, 1f);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }

		public static float Sign(float f) { return f >= 0f ? 1f : -1f; }

		public static float PingPong(float t, float length)
		{
			float cycle = t - (float)Math.Floor(t / (length * 2f)) * length * 2f;
			return length - Math.Abs(cycle - length);
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>An int from min up to max, max excluded; min itself when the range is empty.</summary>
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
	}
}
