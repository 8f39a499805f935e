// Stand-in for the Unity engine, part of stubs/UnityEngine: the value types and math helpers that
// the game's scripts call.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

	/// <summary>Kept, never applied.</summary>
	public struct Quaternion
	{
		/// <summary>
		/// identity here is an all-zero quaternion with no fields, while Unity's
		/// Quaternion.identity is (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	/// <summary>Kept, never applied.</summary>
	public struct Matrix4x4
	{
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color red { get { return new Color { r = 1, a = 1 }; } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Vector2 center { get { return new Vector2(x + width / 2, y + height / 2); } }

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public bool Intersects(Bounds other)
		{
			return Overlap(center.x - other.center.x, size.x + other.size.x) && Overlap(center.y - other.center.y, size.y + other.size.y) && Overlap(center.z - other.center.z, size.z + other.size.z);
		}

		public bool Contains(Vector3 point)
		{
			return Overlap(point.x - center.x, size.x) && Overlap(point.y - center.y, size.y) && Overlap(point.z - center.z, size.z);
		}

		static bool Overlap(float distance, float extent)
		{
			return System.Math.Abs(distance) <= extent / 2;
		}
	}

	public static class Mathf
	{
		public static float MoveTowards(float current, float target, float maxDelta)
		{
			if (System.Math.Abs(target - current) <= maxDelta)
				return target;
			return current + System.Math.Sign(target - current) * maxDelta;
		}
	}

	public static class Random
	{
		static System.Random sRandom = new System.Random();

		/// <summary>An int from min up to, not including, max.</summary>
		public static int Range(int min, int max)
		{
			return sRandom.Next(min, max);
		}
	}
}
