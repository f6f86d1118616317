// Unityの代わり
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static string loaded;
    public static Action<string> build;

    public static void LoadScene(string sceneName)
    {
        // Loads at once here, whereas Unity finishes LoadScene in the next frame.
        GameObject.scene.Clear();
        loaded = sceneName;
        build(sceneName);
    }
}
