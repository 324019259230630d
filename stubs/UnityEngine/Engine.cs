// Stand-in for the Unity engine, written from what the game's scripts call; not the engine itself.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// The engine's part that a host drives: make scenes and prefabs, run frames, click the GUI and
	/// read what it drew. Collisions and visibility come from the host through SendMessage.
	/// </summary>
	public static class Engine {
		public static float frameStep = 1f / 60;
		public static string requestedScene;
		// The texts drawn in the last GUI pass.
		public static string[] texts = new string[0];
		public static List<GameObject> objects => GameObject.scene;

		// An object outside the scene, whose clones stand in it.
		public static GameObject Prefab(string name, params Type[] components) {
			GameObject prefab = new GameObject(name, components);
			GameObject.scene.Remove(prefab);
			return prefab;
		}

		// Empties the scene for a load.
		public static void Clear() {
			foreach (GameObject g in GameObject.scene) g.destroyed = true;
			GameObject.scene.Clear();
			requestedScene = null;
		}

		public static void Click(string label) {
			GUI.click = label;
		}

		public static void Flip(string label) {
			GUI.flips.Add(label);
		}

		/// <summary>
		/// Start once before the first Update, then Update, the GUI pass, the queued destroys and
		/// the clock's step.
		/// </summary>
		public static void Frame() {
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour b in behaviours) {
				if (!b.started && Runs(b)) {
					b.started = true;
					b.Call("Start");
				}
			}
			foreach (MonoBehaviour b in behaviours) if (b.started && Runs(b)) b.Call("Update");
			foreach (MonoBehaviour b in Behaviours()) if (b.started && Runs(b)) b.Call("OnGUI");
			texts = GUI.drawn.ToArray();
			GUI.drawn.Clear();
			GUI.flips.Clear();
			GUI.click = null;
			Object.DestroyQueued();
			Time.realtimeSinceStartup += frameStep;
		}

		static bool Runs(MonoBehaviour b) {
			return b.enabled && b.gameObject.activeSelf;
		}

		static List<MonoBehaviour> Behaviours() {
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in GameObject.scene) {
				foreach (Component c in g.components) if (c is MonoBehaviour b) list.Add(b);
			}
			return list;
		}
	}
}
