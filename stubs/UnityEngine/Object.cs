// Stand-in for the Unity engine, written from what the game's scripts call; not the engine itself.
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Base of all that a scene holds. A destroyed object compares equal to null and reads as false.
	/// </summary>
	public class Object {
		public string name { get; set; }
		internal bool destroyed;
		internal static List<Object> doomed = new List<Object>();

		internal virtual bool alive => !destroyed;

		/// <summary>
		/// Clones a game object into the scene with its tag, active state, transform and a copy of
		/// each component, bound to the clone.
		/// </summary>
		public static Object Instantiate(Object original) {
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.activeSelf = source.activeSelf;
			clone.transform = Copy(source.transform, clone);
			foreach (Component c in source.components) clone.components.Add(Copy(c, clone));
			return clone;
		}

		static T Copy<T>(T component, GameObject owner) where T : Component {
			T copy = (T)component.MemberwiseClone();
			copy.gameObject = owner;
			copy.started = false;
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj) {
			if (!doomed.Contains(obj)) doomed.Add(obj);
		}

		internal static void DestroyQueued() {
			foreach (Object o in doomed) {
				o.destroyed = true;
				if (o is GameObject g) GameObject.scene.Remove(g);
				if (o is Component c) c.gameObject.components.Remove(c);
			}
			doomed.Clear();
		}

		public static implicit operator bool(Object o) {
			return !(o is null) && o.alive;
		}

		public static bool operator ==(Object a, Object b) {
			bool aLive = a, bLive = b;
			return aLive && bLive ? ReferenceEquals(a, b) : aLive == bLive;
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}
}
