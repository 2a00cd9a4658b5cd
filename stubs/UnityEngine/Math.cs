// Stand-in for the Unity engine: vectors and rotations, with the arithmetic handed on to System.Numerics.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		internal N.Vector3 numerics { get { return new N.Vector3 (x, y, z); } }

		internal static Vector3 From (N.Vector3 v)
		{
			return new Vector3 (v.X, v.Y, v.Z);
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return N.Vector3.Distance (a.numerics, b.numerics);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return From (N.Vector3.Lerp (a.numerics, b.numerics, Math.Clamp (t, 0, 1)));
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return From (a.numerics * d);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return From (a.numerics + b.numerics);
		}

		public override string ToString ()
		{
			return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion
	{
		N.Quaternion numerics;

		Quaternion (N.Quaternion q)
		{
			numerics = q;
		}

		public static Quaternion identity { get { return new Quaternion (N.Quaternion.Identity); } }

		/// <summary>
		/// Rotates z degrees about z, then x about x, then y about y, in Unity's order.
		/// </summary>
		public static Quaternion Euler (Vector3 euler)
		{
			const float radians = MathF.PI / 180;
			return new Quaternion (N.Quaternion.CreateFromYawPitchRoll (euler.y * radians, euler.x * radians, euler.z * radians));
		}

		public static Quaternion Lerp (Quaternion a, Quaternion b, float t)
		{
			return new Quaternion (N.Quaternion.Lerp (a.numerics, b.numerics, Math.Clamp (t, 0, 1)));
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 point)
		{
			return Vector3.From (N.Vector3.Transform (point.numerics, rotation.numerics));
		}

		/// <summary>
		/// The Euler angles, 0 to 360 degrees, read off where the rotation takes the three axes.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				var f = this * Vector3.forward;
				var right = this * new Vector3 (1, 0, 0);
				var up = this * new Vector3 (0, 1, 0);
				return new Vector3 (Degrees (MathF.Asin (Math.Clamp (-f.y, -1, 1))), Degrees (MathF.Atan2 (f.x, f.z)), Degrees (MathF.Atan2 (right.y, up.y)));
			}
		}

		static float Degrees (float radians)
		{
			return (radians * 180 / MathF.PI + 360) % 360;
		}
	}
}
