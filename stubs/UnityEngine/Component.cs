// Stand-in for the Unity engine, written from what the game's scripts call; not the engine itself.
using System;
using System.Reflection;

namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		internal bool started;

		internal override bool alive => !destroyed && gameObject.alive;
		public Transform transform => gameObject.transform;

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print(object message) {
			Console.WriteLine(message);
		}

		// Engine messages are found by name, public or not, as the engine finds them.
		internal void Call(string methodName, object value = null) {
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}

	public class Transform : Component {
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;

		// Moves along the object's own axes.
		public void Translate(Vector3 translation) {
			position += rotation * translation;
		}

		public void Translate(float x, float y, float z) {
			Translate(new Vector3(x, y, z));
		}

		// Turns by Euler degrees about the object's own axes.
		public void Rotate(Vector3 eulers) {
			rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) {
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		// Turns in place about a world axis; the angle is in radians.
		public void RotateAround(Vector3 axis, float angle) {
			rotation = Quaternion.AngleAxis(angle * 180 / Mathf.PI, axis) * rotation;
		}
	}

	public class RectTransform : Transform {
	}

	public class Renderer : Component {
		Material shared;
		bool own;

		// Reading hands back this renderer's own copy, so a change to it leaves the shared asset alone.
		public Material material {
			get {
				if (!own && shared != null) {
					shared = new Material(shared);
					own = true;
				}
				return shared;
			}
			set {
				shared = value;
				own = false;
			}
		}
	}

	public class Material : Object {
		public Color color { get; set; }

		public Material() {
		}

		public Material(Material source) {
			name = source.name;
			color = source.color;
		}
	}

	public class Collider : Component {
		public PhysicMaterial material { get; set; } = new PhysicMaterial();
	}

	public class PhysicMaterial : Object {
		public float bounciness { get; set; }
	}

	public class Camera : Behaviour {
		// The enabled camera tagged "MainCamera".
		public static Camera main {
			get {
				foreach (GameObject g in GameObject.scene) {
					Camera c = g.GetComponent<Camera>();
					if (c != null && c.enabled && g.activeSelf && g.tag == "MainCamera") return c;
				}
				return null;
			}
		}

		// A perspective projection with a field of view of 60 degrees; z is the depth in front of
		// the camera.
		public Vector3 ViewportToWorldPoint(Vector3 position) {
			float halfHeight = position.z * MathF.Tan(30 * Mathf.PI / 180);
			float halfWidth = halfHeight * Screen.width / Screen.height;
			Vector3 local = new Vector3((position.x * 2 - 1) * halfWidth, (position.y * 2 - 1) * halfHeight, position.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class Collision {
		public GameObject gameObject;
		public ContactPoint[] contacts;

		// Made by the host from the other object and the contact normal.
		public Collision(GameObject other, Vector3 normal) {
			gameObject = other;
			contacts = new[] { new ContactPoint { normal = normal } };
		}
	}

	public struct ContactPoint {
		public Vector3 normal;
	}
}
