// Stand-in for the game engine's value types and maths (UnityEngine): vectors, rotations,
// rectangles and the Mathf helpers that the game calls.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2(Vector3 v){ return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v){ return new Vector3(v.x, v.y, 0f); }
	}

	/// <summary>
	/// Unity's Vector3 also defines an approximate ==; here two vectors compare only through the
	/// struct's default Equals, field by field and exact.
	/// </summary>
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b){ return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b){ return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f){ return new Vector3(a.x * f, a.y * f, a.z * f); }
		public static Vector3 operator /(Vector3 a, float f){ return new Vector3(a.x / f, a.y / f, a.z / f); }
	}

	public struct Quaternion {
		public float x, y, z, w;

		// Rotation by z, then x, then y, as the engine composes Euler angles in degrees.
		public static Quaternion Euler(float ex, float ey, float ez){
			double r = Math.PI / 360.0;
			double cx = Math.Cos(ex * r), sx = Math.Sin(ex * r);
			double cy = Math.Cos(ey * r), sy = Math.Sin(ey * r);
			double cz = Math.Cos(ez * r), sz = Math.Sin(ez * r);
			return new Quaternion {
				w = (float)(cy * cx * cz + sy * sx * sz),
				x = (float)(cy * sx * cz + sy * cx * sz),
				y = (float)(sy * cx * cz - cy * sx * sz),
				z = (float)(cy * cx * sz - sy * sx * cz)
			};
		}

		public static Quaternion Euler(Vector3 euler){
			return Euler(euler.x, euler.y, euler.z);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height){
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point){
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Mathf {
		public static int RoundToInt(float f){ return (int)Math.Round(f); }
		public static int Clamp(int value, int min, int max){ return Math.Min(Math.Max(value, min), max); }
	}
}
