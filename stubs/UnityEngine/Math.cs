// Stand-in for the Unity engine's math types: only the members that the game's scripts call,
// plus the few that the rest of the stand-in needs. Not the engine.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		internal static Vector3 right { get { return new Vector3(1, 0, 0); } }

		internal float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }
		internal float magnitude { get { return Mathf.Sqrt(Dot(this, this)); } }
		/// <summary>
		/// A zero vector gives NaN components here, since 1 / 0 is infinity and 0 times infinity is
		/// NaN; Unity's normalized gives the zero vector instead.
		/// </summary>
		internal Vector3 normalized { get { return this * (1 / magnitude); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		/// <summary>
		/// Compares each component exactly, unlike Unity's ==, which counts vectors within a tiny
		/// distance of each other as equal.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector3 && this == (Vector3)other; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }

		internal static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		internal static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		internal static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }

		// Turns the direction spherically and takes the length linearly, t clamped to 0..1.
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
		{
			t = t < 0 ? 0 : t > 1 ? 1 : t;
			float lengthA = a.magnitude, lengthB = b.magnitude;
			float angle = lengthA * lengthB == 0 ? 0 : Mathf.Acos(Dot(a, b) / (lengthA * lengthB));
			if (angle < 0.0001f)
				return a + (b - a) * t;
			Vector3 direction = (a.normalized * Mathf.Sin((1 - t) * angle) + b.normalized * Mathf.Sin(t * angle)) * (1 / Mathf.Sin(angle));
			return direction * (lengthA + (lengthB - lengthA) * t);
		}

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static float Distance(Vector2 a, Vector2 b) { return Mathf.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y)); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			Vector3 turn = axis.normalized * Mathf.Sin(angle * Mathf.Deg2Rad / 2);
			return new Quaternion(turn.x, turn.y, turn.z, Mathf.Cos(angle * Mathf.Deg2Rad / 2));
		}

		// Degrees turned about z first, then x, then y, as the engine does.
		internal static Quaternion Euler(Vector3 euler)
		{
			return AngleAxis(euler.y, Vector3.up) * AngleAxis(euler.x, Vector3.right) * AngleAxis(euler.z, Vector3.forward);
		}

		internal Vector3 eulerAngles
		{
			get
			{
				float angleX = Mathf.Asin(-2 * (y * z - w * x));
				float angleY = Mathf.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				float angleZ = Mathf.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(angleX), Degrees(angleY), Degrees(angleZ));
			}
		}

		static float Degrees(float radians) { return (radians * Mathf.Rad2Deg % 360 + 360) % 360; }

		internal static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 axis = new Vector3(q.x, q.y, q.z);
			Vector3 twice = Vector3.Cross(axis, v) * 2;
			return v + twice * q.w + Vector3.Cross(axis, twice);
		}

		// Turns from toward to by at most maxDegreesDelta degrees, along the shorter way.
		public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta)
		{
			float dot = from.x * to.x + from.y * to.y + from.z * to.z + from.w * to.w;
			float sign = dot < 0 ? -1 : 1;
			float half = Mathf.Acos(dot * sign);
			if (half < 0.00001f || maxDegreesDelta >= half * 2 * Mathf.Rad2Deg)
				return to;
			float t = maxDegreesDelta / (half * 2 * Mathf.Rad2Deg);
			float share = Mathf.Sin(t * half) / Mathf.Sin(half) * sign, rest = Mathf.Sin((1 - t) * half) / Mathf.Sin(half);
			return new Quaternion(from.x * rest + to.x * share, from.y * rest + to.y * share, from.z * rest + to.z * share, from.w * rest + to.w * share);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
		public float distance;
	}

	public static class Mathf
	{
		internal const float Deg2Rad = (float)System.Math.PI / 180, Rad2Deg = 180 / (float)System.Math.PI;

		public static float Abs(float f) { return System.Math.Abs(f); }
		public static float Round(float f) { return (float)System.Math.Round(f); }
		public static float Floor(float f) { return (float)System.Math.Floor(f); }
		internal static float Sqrt(float f) { return (float)System.Math.Sqrt(f); }
		internal static float Sin(float f) { return (float)System.Math.Sin(f); }
		internal static float Cos(float f) { return (float)System.Math.Cos(f); }
		/// <summary>
		/// Input outside -1..1 is clamped here, so these give the angle at the nearest end instead
		/// of the NaN that Unity's Mathf.Asin and Mathf.Acos return.
		/// </summary>
		internal static float Asin(float f) { return (float)System.Math.Asin(f < -1 ? -1 : f > 1 ? 1 : f); }
		internal static float Acos(float f) { return (float)System.Math.Acos(f < -1 ? -1 : f > 1 ? 1 : f); }
		internal static float Atan2(float y, float x) { return (float)System.Math.Atan2(y, x); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static float value { get { return (float)generator.NextDouble(); } }
		/// <summary>
		/// max is never returned, since NextDouble stays below 1, whereas Unity's float Range can
		/// return max.
		/// </summary>
		public static float Range(float min, float max) { return min + (max - min) * value; }
		// The largest int is left out.
		public static int Range(int min, int max) { return max > min ? generator.Next(min, max) : min; }
	}
}
