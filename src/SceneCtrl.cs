using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneCtrl : MonoBehaviour
{
    /// <summary>
    /// str must name a scene included in the build.
    /// </summary>
    public void loadSecen(string str)
    {
        SceneManager.LoadScene(str);
    }
    public void quitApp()
    {
        Application.Quit();
    }
}
