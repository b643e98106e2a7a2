// Stand-in for Unity's scene loading: the play host lays out each loaded scene.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static int buildIndex;
    public static Action<int> layout;

    public static void LoadScene(int sceneBuildIndex)
    {
        Engine.live.RemoveAll(o => !o.kept);
        buildIndex = sceneBuildIndex;
        layout(sceneBuildIndex);
    }
}
