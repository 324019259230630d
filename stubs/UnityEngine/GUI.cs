// Stand-in for the Unity engine, written from what the game's scripts call; not the engine itself.
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Immediate-mode GUI: nothing is drawn, the texts of each pass are kept for the host to read.
	/// </summary>
	public static class GUI {
		internal static List<string> drawn = new List<string>();
		internal static List<string> flips = new List<string>();
		internal static string click;

		public static void Label(Rect position, string text) {
			drawn.Add(text);
		}

		public static void Box(Rect position, string text) {
			drawn.Add(text);
		}

		// True on the pass after the host clicked this label.
		public static bool Button(Rect position, string text) {
			drawn.Add(text);
			return click == text;
		}

		// The value passed in, flipped once when the host flipped this label.
		public static bool Toggle(Rect position, bool value, string text) {
			drawn.Add(text);
			return flips.Remove(text) ? !value : value;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) {
			return value;
		}
	}

	public static class Screen {
		public static int width => 1024;
		public static int height => 768;
	}

	public static class Time {
		// The host's clock: it steps by a fixed amount each frame.
		public static float realtimeSinceStartup { get; internal set; }
	}

	public static class Application {
		// The host builds the requested scene, or keeps the current one when it has none of that name.
		public static void LoadLevel(string name) {
			Engine.requestedScene = name;
		}
	}
}
