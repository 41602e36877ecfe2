// Stand-in for the Unity engine: plain box physics (colliders, rigidbodies, the character
// controller, trigger and collision messages, raycasts) and the cameras that decide what is seen.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1f, 1f, 1f);
		public bool isTrigger;
		public bool enabled = true;

		internal virtual Vector3 Extent { get { return size * 0.5f; } }
		internal Vector3 Middle(Vector3 at) { return at + center; }
		internal bool Usable { get { return enabled && gameObject.activeInHierarchy && !destroyed; } }

		internal bool Overlaps(Vector3 at, Collider other)
		{
			Vector3 d = Middle(at) - other.Middle(other.transform.position);
			Vector3 e = Extent + other.Extent;
			return Math.Abs(d.x) < e.x && Math.Abs(d.y) < e.y && Math.Abs(d.z) < e.z;
		}
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// This stub's rigidbody only marks a body as moving, and as kinematic or not, for contact
		/// messages; unlike Unity's, it applies no gravity or velocity and never moves its object.
		/// </summary>
		public bool isKinematic;
	}

	/// <summary>A box of width and depth 2 x radius and the given height; the ground is the plane y = 0.</summary>
	public class CharacterController : Collider
	{
		public float height = 2f;
		public float radius = 0.5f;
		bool grounded;
		Vector3 lastVelocity;

		public bool isGrounded { get { return grounded; } }
		public Vector3 velocity { get { return lastVelocity; } }
		internal override Vector3 Extent { get { return new Vector3(radius, Math.Max(height, 0f) * 0.5f, radius); } }

		/// <summary>Moves one axis at a time; an axis that would run into a solid collider does not move.</summary>
		public void Move(Vector3 motion)
		{
			Vector3 start = transform.position;
			Vector3 at = start;
			grounded = false;
			for (int axis = 1; axis < 4; axis++) {
				int a = axis % 3;
				Vector3 next = at;
				next[a] += motion[a];
				if (Physics.Blocks(this, at, next)) {
					if (a == 1 && motion.y < 0f) grounded = true;
					continue;
				}
				if (a == 1) {
					float bottom = next.y + center.y - Extent.y;
					if (bottom < 0f) {
						next.y -= bottom;
						if (motion.y <= 0f) grounded = true;
					}
				}
				at = next;
			}
			transform.position = at;
			lastVelocity = Time.deltaTime > 0f ? (at - start) / Time.deltaTime : Vector3.zero;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Vector3 point;
	}

	public static class Physics
	{
		static readonly List<Collider> colliders = new List<Collider>();
		static HashSet<string> touching = new HashSet<string>();

		internal static void Added(Component component) { if (component is Collider) colliders.Add((Collider)component); }
		internal static void Forget(Component component) { colliders.Remove(component as Collider); }

		internal static void Clear()
		{
			colliders.Clear();
			touching = new HashSet<string>();
		}

		static bool SameBody(Collider a, Collider b) { return Root(a.transform) == Root(b.transform); }

		static Transform Root(Transform t)
		{
			while (t.parent != null && t.GetComponent<Rigidbody>() == null && t.GetComponent<CharacterController>() == null) t = t.parent;
			return t;
		}

		static bool Moves(Collider c)
		{
			Transform root = Root(c.transform);
			return root.GetComponent<Rigidbody>() != null || root.GetComponent<CharacterController>() != null;
		}

		internal static bool Blocks(Collider mover, Vector3 from, Vector3 to)
		{
			foreach (Collider other in colliders) {
				if (other.isTrigger || !other.Usable || SameBody(mover, other)) continue;
				if (mover.Overlaps(to, other) && !mover.Overlaps(from, other)) return true;
			}
			return false;
		}

		/// <summary>Sends OnTriggerEnter and OnCollisionEnter for each pair that started to overlap this frame.</summary>
		internal static void SendContacts()
		{
			// Only enter messages are sent here; Unity also sends OnTriggerStay, OnTriggerExit,
			// OnCollisionStay and OnCollisionExit, which this stub never sends.
			HashSet<string> now = new HashSet<string>();
			List<Collider[]> entered = new List<Collider[]>();
			Collider[] all = colliders.ToArray();
			foreach (Collider mover in all) {
				if (!mover.Usable || !Moves(mover)) continue;
				foreach (Collider other in all) {
					if (other == mover || !other.Usable || SameBody(mover, other)) continue;
					if (!mover.Overlaps(mover.transform.position, other)) continue;
					bool trigger = mover.isTrigger || other.isTrigger;
					if (!trigger && !Dynamic(mover) && !Dynamic(other)) continue;
					int a = mover.GetHashCode(), b = other.GetHashCode();
					string key = Math.Min(a, b) + ":" + Math.Max(a, b);
					if (now.Add(key) && !touching.Contains(key)) entered.Add(new[] { mover, other });
				}
			}
			touching = now;
			foreach (Collider[] pair in entered) {
				if (pair[0].isTrigger || pair[1].isTrigger) {
					Engine.SendToObject(pair[0].gameObject, "OnTriggerEnter", pair[1]);
					Engine.SendToObject(pair[1].gameObject, "OnTriggerEnter", pair[0]);
				} else {
					Engine.SendToObject(pair[0].gameObject, "OnCollisionEnter", new Collision { gameObject = pair[1].gameObject, collider = pair[1] });
					Engine.SendToObject(pair[1].gameObject, "OnCollisionEnter", new Collision { gameObject = pair[0].gameObject, collider = pair[0] });
				}
			}
		}

		static bool Dynamic(Collider c)
		{
			Rigidbody body = c.GetComponent<Rigidbody>();
			return body != null && !body.isKinematic;
		}

		/// <summary>The nearest collider box that the ray crosses.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (Collider c in colliders) {
				if (!c.Usable) continue;
				Vector3 middle = c.Middle(c.transform.position), extent = c.Extent;
				// Entry distance starts at 0, so a ray whose origin lies inside a box hits that
				// box at distance 0; Unity's raycast does not detect a collider that contains its
				// origin.
				float enter = 0f, exit = float.MaxValue;
				bool crosses = true;
				for (int a = 0; a < 3 && crosses; a++) {
					float o = ray.origin[a] - middle[a], d = ray.direction[a];
					if (Math.Abs(d) < 1e-9f) {
						crosses = Math.Abs(o) <= extent[a];
						continue;
					}
					float t1 = (-extent[a] - o) / d, t2 = (extent[a] - o) / d;
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
					crosses = enter <= exit;
				}
				if (crosses && enter < nearest) {
					nearest = enter;
					hit = new RaycastHit { collider = c, distance = enter, point = ray.origin + ray.direction * enter };
				}
			}
			return hit.collider != null;
		}
	}

	public class Camera : Behaviour
	{
		static readonly List<Renderer> seen = new List<Renderer>();
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;

		float Scale { get { return (float)Math.Tan(fieldOfView * 0.5f * Math.PI / 180.0); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 screenPoint)
		{
			Vector3 local = new Vector3((screenPoint.x / Screen.width * 2f - 1f) * Scale * Aspect, (screenPoint.y / Screen.height * 2f - 1f) * Scale, 1f);
			Vector3 direction = Transform.Rotate(local, transform.eulerAngles);
			return new Ray(transform.position, direction / direction.magnitude);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Transform.Unrotate(position - transform.position, transform.eulerAngles);
			return new Vector3((local.x / local.z / (Scale * Aspect) + 1f) * 0.5f * Screen.width, (local.y / local.z / Scale + 1f) * 0.5f * Screen.height, local.z);
		}

		internal bool Sees(Vector3 position)
		{
			float depth = Transform.Unrotate(position - transform.position, transform.eulerAngles).z;
			// Only depth along the view axis is checked, so an object off to the side of the field
			// of view still counts as seen; Unity culls against the whole view frustum and the
			// renderer's bounds.
			return enabled && gameObject.activeInHierarchy && depth >= nearClipPlane && depth <= farClipPlane;
		}

		internal static void Clear() { seen.Clear(); }

		/// <summary>A renderer is seen while its object is active and it lies in front of a camera within its far plane.</summary>
		internal static void SendVisibility()
		{
			List<Camera> cameras = new List<Camera>();
			foreach (GameObject gameObject in Engine.objects) {
				Camera camera = gameObject.GetComponent<Camera>();
				if (camera != null) cameras.Add(camera);
			}
			foreach (GameObject gameObject in Engine.objects.ToArray()) {
				Renderer renderer = gameObject.GetComponent<Renderer>();
				if (renderer == null) continue;
				bool visible = false;
				if (renderer.enabled && gameObject.activeInHierarchy) foreach (Camera camera in cameras) visible |= camera.Sees(gameObject.transform.position);
				if (visible == seen.Contains(renderer)) continue;
				if (visible) seen.Add(renderer);
				else seen.Remove(renderer);
				if (gameObject.activeInHierarchy) Engine.SendToObject(gameObject, visible ? "OnBecameVisible" : "OnBecameInvisible");
			}
		}
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	/// <summary>The pointer and buttons; the host sets them for a frame and they clear after it.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool pointerPressed, pointerReleased, jumpReleased;

		public static bool GetMouseButtonDown(int button) { return button == 0 && pointerPressed; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && pointerReleased; }
		public static bool GetButtonUp(string buttonName) { return buttonName == "Jump" && jumpReleased; }

		internal static void EndFrame()
		{
			pointerPressed = false;
			pointerReleased = false;
			jumpReleased = false;
		}
	}
}
