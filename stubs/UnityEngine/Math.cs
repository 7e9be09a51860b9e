// Stand-in of the Unity engine: vectors, rotations, rays and the raycast against box colliders.
using System;
using System.Linq;

namespace UnityEngine {
	public static class Mathf {
		public const float PI = (float)Math.PI;

		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}

		public static float Sqrt (float f) {
			return (float)Math.Sqrt (f);
		}

		public static float Abs (float f) {
			return Math.Abs (f);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0f);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static readonly Vector3 up = new Vector3 (0f, 1f, 0f);
		public static readonly Vector3 forward = new Vector3 (0f, 0f, 1f);

		public float magnitude { get { return Mathf.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { return this / magnitude; } }

		internal float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}

		static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		internal static Vector3 Rotate (Quaternion q, Vector3 v) {
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Cross (u, v) * 2f;
			return v + t * q.w + Cross (u, t);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static readonly Quaternion identity = new Quaternion (0f, 0f, 0f, 1f);

		static Quaternion AngleAxis (float degrees, Vector3 axis) {
			float h = degrees * Mathf.PI / 360f, s = (float)Math.Sin (h);
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos (h));
		}

		/// <summary>Rotates about z, then x, then y.</summary>
		public static Quaternion Euler (float x, float y, float z) {
			return AngleAxis (y, Vector3.up) * AngleAxis (x, new Vector3 (1f, 0f, 0f)) * AngleAxis (z, Vector3.forward);
		}

		public static Quaternion LookRotation (Vector3 forward) {
			Vector3 f = forward.normalized;
			return Euler ((float)(-Math.Asin (f.y) * 180 / Math.PI), (float)(Math.Atan2 (f.x, f.z) * 180 / Math.PI), 0f);
		}

		public static Quaternion Inverse (Quaternion q) {
			return new Quaternion (-q.x, -q.y, -q.z, q.w);
		}

		/// <summary>Normalised interpolation from a to b, t clamped to 0..1.</summary>
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) {
			t = Math.Clamp (t, 0f, 1f);
			float sign = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0f ? -1f : 1f;
			Quaternion q = new Quaternion (a.x + (sign * b.x - a.x) * t, a.y + (sign * b.y - a.y) * t, a.z + (sign * b.z - a.z) * t, a.w + (sign * b.w - a.w) * t);
			float n = Mathf.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / n, q.y / n, q.z / n, q.w / n);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			return Vector3.Rotate (q, v);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	public static class Physics {
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float distance) {
			return Raycast (ray.origin, ray.direction, out hitInfo, distance);
		}

		/// <summary>Hits the nearest active box collider (its centre and size around its position, scaled) within the distance.</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit ();
			direction = direction.normalized;
			foreach (BoxCollider box in Host.objects.Where (o => o.activeSelf).Select (o => o.GetComponent<BoxCollider> ()).Where (b => b != null)) {
				Transform t = box.transform;
				Vector3 c = t.position + box.center;
				float near = 0f, far = distance;
				for (int i = 0; i < 3 && near <= far; i++) {
					float half = box.size[i] * t.localScale[i] / 2f;
					if (Math.Abs (direction[i]) < 1e-6f) {
						if (Math.Abs (origin[i] - c[i]) > half)
							near = far + 1f;
						continue;
					}
					float a = (c[i] - half - origin[i]) / direction[i], b = (c[i] + half - origin[i]) / direction[i];
					near = Math.Max (near, Math.Min (a, b));
					far = Math.Min (far, Math.Max (a, b));
				}
				if (near <= far && (hitInfo.collider == null || near < hitInfo.distance)) {
					hitInfo.collider = box;
					hitInfo.distance = near;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
