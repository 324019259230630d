// Stand-in for the Unity engine, written from what the game's scripts call; not the engine itself.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; internal set; }
		public bool activeSelf { get; internal set; } = true;
		public GameObject gameObject => this;

		// A new object stands in the scene; a Transform type among components replaces its transform.
		public GameObject(string name, params Type[] components) {
			this.name = name;
			transform = new Transform { gameObject = this };
			foreach (Type type in components) AddComponent(type);
			scene.Add(this);
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public Component AddComponent(Type componentType) {
			Component c = (Component)Activator.CreateInstance(componentType);
			c.gameObject = this;
			if (c is Transform t) transform = t;
			else components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() {
			if (transform is T t) return t;
			foreach (Component c in components) if (c is T found) return found;
			return default;
		}

		// Active scene objects only: never a prefab, an inactive or a destroyed object.
		public static GameObject Find(string name) {
			foreach (GameObject g in scene) if (g.activeSelf && g.name == name) return g;
			return null;
		}

		// Calls the named method on each script of this object, with the value if it takes one.
		public void SendMessage(string methodName, object value = null) {
			foreach (Component c in components.ToArray()) if (c is MonoBehaviour b) b.Call(methodName, value);
		}
	}
}
