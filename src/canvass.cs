/*
 * Loads the scene at build index 0, or quits the running application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class canvass : MonoBehaviour
{
    public void StartLoad()
    {
        SceneManager.LoadScene(0);
    }
    public void GameExit()
    {
        Application.Quit();
    }
}
