using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneCtrl : MonoBehaviour
{
    /// <summary>
    /// sceneName must name a scene included in the build.
    /// </summary>
    public void loadSecen(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
    public void quitApp()
    {
        Application.Quit();
    }
}
