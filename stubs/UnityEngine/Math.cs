// Stand-in for Unity's math types and Transform (left-handed, degrees, Euler order Z, X, Y), built
// on System.Numerics. Only the members the game's scripts and the example call. Not Unity's code.
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine
{
	/// <summary>
	/// Vector3 and the types below keep only the members listed; Transform keeps no scale, unlike
	/// Unity's Transform with its localScale.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }
		internal N.Vector3 N { get { return new N.Vector3(x, y, z); } }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public float magnitude { get { return N.Length(); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 v && this == v; }
		public override int GetHashCode() { return N.GetHashCode(); }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toTarget = target - current;
			float distance = toTarget.magnitude;
			if (distance <= maxDistanceDelta || distance == 0f)
				return target;
			return current + toTarget * (maxDistanceDelta / distance);
		}
	}

	public struct Quaternion
	{
		internal N.Quaternion q;

		internal Quaternion(N.Quaternion q) { this.q = q; }

		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		public static Quaternion Euler(float x, float y, float z)
		{
			const float rad = (float)(System.Math.PI / 180);
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad));
		}

		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		public static Quaternion LookRotation(Vector3 forward)
		{
			const float deg = (float)(180 / System.Math.PI);
			N.Vector3 f = N.Vector3.Normalize(forward.N);
			return Euler(-(float)System.Math.Asin(f.Y) * deg, (float)System.Math.Atan2(f.X, f.Z) * deg, 0);
		}

		internal Quaternion inverse { get { return new Quaternion(N.Quaternion.Inverse(q)); } }

		// Each angle in degrees, 0 to 360.
		public Vector3 eulerAngles
		{
			get
			{
				Vector3 forward = this * new Vector3(0, 0, 1), right = this * new Vector3(1, 0, 0), up = this * new Vector3(0, 1, 0);
				float x = (float)System.Math.Asin(System.Math.Clamp(-forward.y, -1f, 1f));
				float y = (float)System.Math.Atan2(forward.x, forward.z);
				float z = (float)System.Math.Atan2(right.y, up.y);
				return new Vector3(Degrees(x), Degrees(y), Degrees(z));
			}
		}

		static float Degrees(float radians)
		{
			// Angles are rounded to four decimal places here, which Unity's eulerAngles are not;
			// the modulo and the +360 step keep the result between 0 and 360, so -60 degrees comes
			// out as 300.
			float d = (float)System.Math.Round(radians * 180 / System.Math.PI, 4) % 360f;
			return d < 0 ? d + 360f : d;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(N.Quaternion.Concatenate(b.q, a.q)); }
		public static Vector3 operator *(Quaternion r, Vector3 v) { return new Vector3(N.Vector3.Transform(v.N, r.q)); }
	}

	public struct Matrix4x4
	{
		internal N.Matrix4x4 m;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { m = N.Matrix4x4.CreateScale(s.N) * N.Matrix4x4.CreateFromQuaternion(q.q) * N.Matrix4x4.CreateTranslation(pos.N) };
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color yellow { get { return new Color(1f, 0.92156863f, 0.015686275f, 1f); } }
	}

	/// <summary>
	/// Only Self exists here, where Unity also has World; Translate ignores the argument and always
	/// moves along the object's own axes, as Unity does for Self.
	/// </summary>
	public enum Space { Self }

	public static class Mathf
	{
		public static float Min(params float[] values)
		{
			// An empty list throws here on values[0]; Unity's Mathf.Min gives 0 for no values.
			float min = values[0];
			foreach (float v in values)
				if (v < min)
					min = v;
			return min;
		}

		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		// Halves round to the even number, as Unity's do.
		public static int RoundToInt(float f) { return (int)System.Math.Round(f); }
		public static float Round(float f) { return (float)System.Math.Round(f); }
	}

	public static class Random
	{
		internal static System.Random source = new System.Random();

		// The top is left out.
		public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }
		// Both ends can come out.
		public static float Range(float min, float max) { return min + (max - min) * (float)(source.Next() / (double)(int.MaxValue - 1)); }
	}

	public class Transform : Component
	{
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : parentTransform.rotation.inverse * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : parentTransform.rotation.inverse * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		// A child keeps its place in the world when it is attached.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction != Vector3.zero)
				rotation = Quaternion.LookRotation(direction);
		}

		public void LookAt(Transform target) { LookAt(target.position); }

		public void Translate(float x, float y, float z, Space relativeTo = Space.Self) { position = position + rotation * new Vector3(x, y, z); }

		public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

		internal void Attach(Transform newParent)
		{
			parentTransform = newParent;
			newParent.children.Add(this);
		}

		internal void Detach()
		{
			if (parentTransform != null)
				parentTransform.children.Remove(this);
		}

		internal void CopyLocal(Transform from)
		{
			localPosition = from.localPosition;
			localRotation = from.localRotation;
		}
	}
}
