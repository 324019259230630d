// Stand-in for the Unity engine, written from what the game's scripts call; not the engine itself.
namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text { get; set; }
		public RectTransform rectTransform => transform as RectTransform;
	}
}
