// Stands in for the Unity engine's scene loading: the scenes in the build, each a recipe that lays it out.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static Dictionary<string, Action> scenes = new();
    public static void LoadScene(string name)
    {
        if (!scenes.TryGetValue(name, out var layOut))
        {
            Console.Error.WriteLine($"Scene '{name}' is not in the build.");
            return;
        }
        GameObject.all.RemoveAll(o => !o.kept);
        layOut();
    }
}
