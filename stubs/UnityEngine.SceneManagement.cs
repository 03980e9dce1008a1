// Stand-in for Unity's SceneManagement part: the load takes effect at the end of the frame, when the
// engine stand-in has the host build the new scene.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Engine.pending = sceneName;
	}
}
