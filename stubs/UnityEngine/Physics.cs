// Stand-in for the Unity engine (not the engine): an orthographic camera and box physics. Each
// collider is an axis-aligned box, position +/- localScale / 2; no renderer, no gravity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		const float unitsPerPixel = 0.05f;

		// The first active camera tagged MainCamera.
		public static Camera main {
			get {
				return Engine.Live ().Where (g => g.tag == "MainCamera")
					.Select (g => (Camera)g.GetComponent (typeof (Camera))).FirstOrDefault (c => c != null);
			}
		}

		// Starts at the camera moved along its right and up axes, points along its forward.
		public Ray ScreenPointToRay (Vector3 position) {
			Quaternion rotation = transform.rotation;
			Vector3 offset = new Vector3 (position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0) * unitsPerPixel;
			return new Ray (transform.position + rotation * offset, rotation * new Vector3 (0, 0, 1));
		}

		public Vector3 WorldToScreenPoint (Vector3 position) {
			Quaternion rotation = transform.rotation;
			Vector3 d = position - transform.position;
			return new Vector3 (Screen.width / 2f + Vector3.Dot (d, rotation * new Vector3 (1, 0, 0)) / unitsPerPixel,
				Screen.height / 2f + Vector3.Dot (d, rotation * new Vector3 (0, 1, 0)) / unitsPerPixel,
				Vector3.Dot (d, rotation * new Vector3 (0, 0, 1)));
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;

		Vector3 min { get { return transform.position - transform.localScale * 0.5f; } }
		Vector3 max { get { return transform.position + transform.localScale * 0.5f; } }

		internal bool Overlaps (Collider other) {
			Vector3 min = this.min, max = this.max, otherMin = other.min, otherMax = other.max;
			for (int axis = 0; axis < 3; axis++)
				if (min[axis] >= otherMax[axis] || max[axis] <= otherMin[axis])
					return false;
			return true;
		}

		// Distance along the ray to where it enters the box, if it meets the box ahead of it.
		internal bool Hit (Ray ray, out float distance) {
			Vector3 min = this.min, max = this.max;
			float near = 0, far = float.MaxValue;
			distance = 0;
			for (int axis = 0; axis < 3; axis++) {
				float origin = ray.origin[axis], direction = ray.direction[axis];
				if (Math.Abs (direction) < 1e-6f) {
					if (origin < min[axis] || origin > max[axis])
						return false;
					continue;
				}
				float t1 = (min[axis] - origin) / direction, t2 = (max[axis] - origin) / direction;
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
			}
			distance = near;
			return near <= far;
		}
	}

	public class Collision
	{
		public Collider collider;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public static class Physics
	{
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		// The nearest enabled collider, active in the hierarchy, ahead of the ray.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit ();
			float nearest = float.MaxValue;
			foreach (Collider c in Colliders ()) {
				float distance;
				if (c.Hit (ray, out distance) && distance < nearest) {
					nearest = distance;
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance, transform = c.transform, collider = c };
				}
			}
			return hitInfo.collider != null;
		}

		// Moves the rigidbodies; when a rigidbody's box starts to overlap another box, the
		// rigidbodies reverse and both objects get OnCollisionEnter.
		internal static void Step () {
			foreach (Rigidbody body in Object.FindObjectsOfType (typeof (Rigidbody)))
				body.transform.position += body.velocity * Time.deltaTime;
			Collider[] colliders = Colliders ();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (a.rigidbody == null && b.rigidbody == null)
						continue;
					if (!a.Overlaps (b)) {
						touching.Remove ((a, b));
						continue;
					}
					if (!touching.Add ((a, b)))
						continue;
					foreach (Rigidbody body in new[] { a.rigidbody, b.rigidbody })
						if (body != null)
							body.velocity = new Vector3 () - body.velocity;
					a.gameObject.SendMessage ("OnCollisionEnter", new Collision { collider = b });
					b.gameObject.SendMessage ("OnCollisionEnter", new Collision { collider = a });
				}
		}

		internal static void Forget () {
			touching.Clear ();
		}

		static Collider[] Colliders () {
			return Object.FindObjectsOfType (typeof (Collider)).Cast<Collider> ().Where (c => c.enabled).ToArray ();
		}
	}
}
