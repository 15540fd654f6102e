// Stand-in for Unity's scene manager: a scene is built by the builder that the host registered
// under its name (see Host).
namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name { get; internal set; }
	}

	public static class SceneManager {
		public static Scene GetActiveScene() => new Scene { name = Host.SceneName };

		// As in Unity, the scene is loaded at the end of the frame.
		public static void LoadScene(string sceneName) => Host.pending = sceneName;
		public static void LoadScene(int sceneBuildIndex) => Host.pending = Host.BuildOrder[sceneBuildIndex];
	}
}
