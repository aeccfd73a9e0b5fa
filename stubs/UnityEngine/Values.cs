// Stand-in for the Unity engine (UnityEngine): the value types that the game's scripts use.
using System;

namespace UnityEngine {

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);

		public override string ToString () => FormattableString.Invariant ($"({x:0.00}, {y:0.00}, {z:0.00})");
	}

	// Only the angles are kept, each in 0..360.
	public struct Quaternion {

		/// <summary>
		/// Unlike Unity's Quaternion, which holds x, y, z and w, this stub holds no rotation other
		/// than these wrapped Euler angles.
		/// </summary>
		Vector3 angles;

		public Vector3 eulerAngles => angles;

		public static Quaternion Euler (float x, float y, float z) => new Quaternion { angles = new Vector3 (Wrap (x), Wrap (y), Wrap (z)) };

		public static Quaternion Euler (Vector3 euler) => Euler (euler.x, euler.y, euler.z);

		static float Wrap (float angle) {
			angle %= 360f;
			return angle < 0 ? angle + 360f : angle + 0f;
		}
	}

	public struct Bounds {

		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size) {
			this.center = center;
			this.size = size;
		}

		public bool Contains (Vector3 point) {
			return Math.Abs (point.x - center.x) <= size.x / 2 && Math.Abs (point.y - center.y) <= size.y / 2 && Math.Abs (point.z - center.z) <= size.z / 2;
		}
	}

	public struct Color {

		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}
