// Stand-in for the Unity engine's UI and scene manager: only the members that the game's scripts call.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public Sprite sprite;
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		public static Scene GetActiveScene () {
			return new Scene { name = engine.scene };
		}
	}
}
