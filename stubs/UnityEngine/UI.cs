// Stand-in for the Unity engine, written from what the game's scripts call; not the engine itself.
namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text { get; set; }
		public RectTransform rectTransform => transform as RectTransform;
	}
}

// Imported by SkyBoxCameraSc.cs and not used there. A namespace reaches another assembly only
// through a type, so it holds one that nothing outside can see.
namespace Boo.Lang.Runtime {
	internal static class Namespace {
	}
}
