// Stand-in for Unity's scene manager. The scenes themselves are not written: loading one unloads the open
// scene's objects and keeps the name of the scene loaded.
namespace UnityEngine.SceneManagement {

	public static class SceneManager {

		public static string loadedScene;

		public static void LoadScene(string sceneName){
			GameObject.scene.Clear();
			loadedScene = sceneName;
		}
	}
}
