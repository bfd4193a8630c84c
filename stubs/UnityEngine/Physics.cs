// Stand-in for UnityEngine's camera, input and physics: a tap is down for one frame, the main camera
// looks straight along +z with one world unit to a screen pixel, and a collider is a box.
using System;

namespace UnityEngine {
	public static class Input {
		internal static bool down;

		// Screen pixels, y counted from the bottom.
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && down;
		}
	}

	public class Camera : Component {
		// The active camera tagged MainCamera.
		public static Camera main {
			get {
				foreach(GameObject o in Engine.objects)
					if(o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() != null)
						return o.GetComponent<Camera>();
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position) {
			Vector3 eye = transform.position;
			return new Ray(new Vector3(eye.x + position.x, eye.y + position.y, eye.z), new Vector3(0, 0, 1));
		}
	}

	// A box of this size around its object's position.
	public class Collider : Component {
		public Vector3 size = new Vector3(1, 1, 1);

		// How far along the ray the box begins, or -1 where the ray misses it.
		internal float Distance(Ray ray) {
			Vector3 c = transform.position;
			float[] from = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] along = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] low = { c.x - size.x / 2, c.y - size.y / 2, c.z - size.z / 2 };
			float[] high = { c.x + size.x / 2, c.y + size.y / 2, c.z + size.z / 2 };
			float near = 0, far = float.MaxValue;
			for(int i = 0; i < 3; i++) {
				if(along[i] == 0) {
					if(from[i] < low[i] || from[i] > high[i])
						return -1;
					continue;
				}
				float t1 = (low[i] - from[i]) / along[i], t2 = (high[i] - from[i]) / along[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}
	}

	public struct RaycastHit {
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }

		public Transform transform {
			get { return collider.transform; }
		}
	}

	public static class Physics {
		// The nearest collider, active in the hierarchy, that the ray meets within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			foreach(GameObject o in Engine.objects) {
				Collider c = o.GetComponent<Collider>();
				if(c == null || !o.activeInHierarchy)
					continue;
				float d = c.Distance(ray);
				if(d >= 0 && d <= maxDistance && (hitInfo.collider == null || d < hitInfo.distance)) {
					hitInfo.collider = c;
					hitInfo.distance = d;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
