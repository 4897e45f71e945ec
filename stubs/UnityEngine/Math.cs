// Stand-in for the Unity engine: vectors, rotations, Mathf and Random.
using System;

namespace UnityEngine {
	/// <summary>
	/// This stub defines no == or != for Vector2, unlike Unity, whose Vector2 compares within a
	/// small tolerance, so Vector2 values cannot be compared with == against this stub.
	/// </summary>
	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public override string ToString () { return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y); }
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y) { this.x = x; this.y = y; z = 0; }
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public void Normalize () {
			float m = magnitude;
			if (m > 1e-5f) { x /= m; y /= m; z /= m; } else { x = y = z = 0; }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () << 2 ^ z.GetHashCode () >> 2; }
		public override string ToString () { return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			axis.Normalize ();
			double half = angle * Math.PI / 360.0;
			float s = (float)Math.Sin (half);
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos (half));
		}

		/// <summary>Rotation by z, then x, then y degrees, as Unity orders Euler angles.</summary>
		public static Quaternion Euler (float x, float y, float z) {
			return AngleAxis (y, new Vector3 (0, 1, 0)) * AngleAxis (x, new Vector3 (1, 0, 0)) * AngleAxis (z, Vector3.forward);
		}

		public static float Dot (Quaternion a, Quaternion b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }

		public static float Angle (Quaternion a, Quaternion b) {
			float dot = Math.Min (Math.Abs (Dot (a, b)), 1f);
			return dot > 0.999999f ? 0f : (float)(Math.Acos (dot) * 2.0 * 180.0 / Math.PI);
		}

		/// <summary>Turns from toward to by at most maxDegreesDelta degrees.</summary>
		public static Quaternion RotateTowards (Quaternion from, Quaternion to, float maxDegreesDelta) {
			float angle = Angle (from, to);
			if (angle == 0f) return to;
			float t = Math.Min (1f, maxDegreesDelta / angle);
			return Slerp (from, to, t);
		}

		static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			float dot = Dot (a, b);
			if (dot < 0) { b = new Quaternion (-b.x, -b.y, -b.z, -b.w); dot = -dot; }
			double theta = Math.Acos (Math.Min (dot, 1f));
			double sin = Math.Sin (theta);
			float wa = sin < 1e-6 ? 1 - t : (float)(Math.Sin ((1 - t) * theta) / sin);
			float wb = sin < 1e-6 ? t : (float)(Math.Sin (t * theta) / sin);
			return new Quaternion (a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (r.x, r.y, r.z);
		}
	}

	public static class Mathf {
		public const float PI = (float)Math.PI;
		public const float Rad2Deg = 180f / PI;

		public static float Atan2 (float y, float x) { return (float)Math.Atan2 (y, x); }
		public static int Max (int a, int b) { return Math.Max (a, b); }
		public static float Max (float a, float b) { return Math.Max (a, b); }
		/// <summary>Rounds half to even, as Unity does.</summary>
		public static float Round (float f) { return (float)Math.Round (f); }
	}

	public static class Random {
		static System.Random generator = new System.Random ();

		/// <summary>Seeds the generator so that a run of rolls repeats.</summary>
		public static void InitState (int seed) { generator = new System.Random (seed); }

		/// <summary>An int from min up to max, max excluded.</summary>
		public static int Range (int min, int max) { return max <= min ? min : generator.Next (min, max); }

		/// <summary>A float from min to max, both ends included.</summary>
		public static float Range (float min, float max) {
			double u = generator.Next (0, (1 << 24) + 1) / (double)(1 << 24);
			return (float)(min + (max - min) * u);
		}
	}
}
