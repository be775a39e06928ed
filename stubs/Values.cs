/*
 * A stand-in for Unity: the value types and helpers that src/ calls (Vector2, Vector3, Quaternion,
 * Rect, Ray, Mathf, Random).
 */
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public override string ToString ()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Ray
	{
		public Vector3 origin;

		public Ray (Vector3 origin)
		{
			this.origin = origin;
		}
	}

	public static class Mathf
	{
		public static float Max (float a, float b)
		{
			return Math.Max(a, b);
		}

		public static float PingPong (float t, float length)
		{
			// For a negative t the remainder is negative and so is the result here, unlike Unity,
			// which wraps t into range first.
			float r = t % (2 * length);
			return r <= length ? r : 2 * length - r;
		}
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		/// <summary>max excluded.</summary>
		public static int Range (int min, int max)
		{
			return random.Next(min, max);
		}

		public static float Range (float min, float max)
		{
			// Max is never returned here, unlike Unity, where max is included.
			return min + (float)random.NextDouble() * (max - min);
		}

		public static int RandomRange (int min, int max)
		{
			return Range(min, max);
		}
	}
}
