// Stand-in for the Unity engine (not the engine): the value types the scripts use.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// Any axis other than 0 or 1 gives z in this stub, where Unity throws for an index outside
		/// 0..2.
		/// </summary>
		public float this [int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static float Dot (Vector3 a, Vector3 b) {
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	// Euler angles in degrees, applied in Unity's order: z, then x, then y.
	public struct Quaternion
	{
		internal const double degrees = 180 / Math.PI;
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion Euler (Vector3 euler) {
			double hx = euler.x / degrees / 2, hy = euler.y / degrees / 2, hz = euler.z / degrees / 2;
			double sx = Math.Sin (hx), cx = Math.Cos (hx), sy = Math.Sin (hy), cy = Math.Cos (hy);
			double sz = Math.Sin (hz), cz = Math.Cos (hz);
			return new Quaternion ((float)(cy * sx * cz + sy * cx * sz), (float)(sy * cx * cz - cy * sx * sz),
				(float)(cy * cx * sz - sy * sx * cz), (float)(cy * cx * cz + sy * sx * sz));
		}

		public Vector3 eulerAngles {
			get {
				double sinX = Math.Clamp (2.0 * (w * x - y * z), -1, 1);
				return new Vector3 (Angle (Math.Asin (sinX)), Angle (Math.Atan2 (2.0 * (x * z + w * y), 1 - 2.0 * (x * x + y * y))),
					Angle (Math.Atan2 (2.0 * (x * y + w * z), 1 - 2.0 * (x * x + z * z))));
			}
		}

		public Quaternion normalized {
			get {
				// A zero quaternion divides by zero here and gives NaN parts; Unity's
				// normalisation returns the identity when the length is near zero.
				float length = (float)Math.Sqrt (x * x + y * y + z * z + w * w);
				return new Quaternion (x / length, y / length, z / length, w / length);
			}
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			float x = q.x, y = q.y, z = q.z, w = q.w;
			return new Vector3 (
				(1 - 2 * (y * y + z * z)) * v.x + 2 * (x * y - w * z) * v.y + 2 * (x * z + w * y) * v.z,
				2 * (x * y + w * z) * v.x + (1 - 2 * (x * x + z * z)) * v.y + 2 * (y * z - w * x) * v.z,
				2 * (x * z - w * y) * v.x + 2 * (y * z + w * x) * v.y + (1 - 2 * (x * x + y * y)) * v.z);
		}

		static float Angle (double radians) {
			double angle = radians * degrees;
			return (float)(angle < 0 ? angle + 360 : angle);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b) : this (r, g, b, 1) {
		}

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color (1, 0, 0); } }
		public static Color magenta { get { return new Color (1, 0, 1); } }
		public static Color blue { get { return new Color (0, 0, 1); } }
		public static Color green { get { return new Color (0, 1, 0); } }
		public static Color yellow { get { return new Color (1, 0.92f, 0.016f); } }
		public static Color white { get { return new Color (1, 1, 1); } }
		public static Color black { get { return new Color (0, 0, 0); } }

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Transform transform;
		public Collider collider;
	}
}
