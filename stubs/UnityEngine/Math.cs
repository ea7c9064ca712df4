// Stand-in for the Unity engine: the value types and maths that the game's scripts call.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		/// <summary>
		/// Compares exactly in this stub. Unity's Vector2 equality counts vectors within a tiny
		/// tolerance as equal.
		/// </summary>
		public static bool operator ==(Vector2 a, Vector2 b) { return a.x == b.x && a.y == b.y; }
		public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3 { x = v.x, y = v.y }; }

		// The angle between two directions, in degrees.
		public static float Angle(Vector2 from, Vector2 to) {
			return (float)Math.Abs(Math.Atan2(from.x * to.y - from.y * to.x, from.x * to.x + from.y * to.y) * 180 / Math.PI);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public static Vector3 operator -(Vector3 v) { return new Vector3 { x = -v.x, y = -v.y, z = -v.z }; }

		public static Vector3 Cross(Vector3 a, Vector3 b) {
			return new Vector3 { x = a.y * b.z - a.z * b.y, y = a.z * b.x - a.x * b.z, z = a.x * b.y - a.y * b.x };
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red = new Color(1, 0, 0, 1);
		public static Color blue = new Color(0, 0, 1, 1);
	}

	public static class Mathf {
		public const float PI = (float)Math.PI;
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
	}
}
