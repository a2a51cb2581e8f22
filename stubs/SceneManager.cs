// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): records which scene would show.
namespace UnityEngine.SceneManagement;

public enum LoadSceneMode { Single }

public record struct Scene(string name);

public static class SceneManager
{
	static Scene active;
	public static void LoadScene(string sceneName, LoadSceneMode mode) => active.name = sceneName;
	public static Scene GetActiveScene() => active;
}
