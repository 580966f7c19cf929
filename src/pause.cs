/*
 * Shows or hides the pause canvas. Escape and PauseOff flip the same flag, so they stay in step;
 * MainMenu loads the scene at build index 1.
 */
using UnityEngine;

public class pause : MonoBehaviour
{
    public GameObject canva;
    bool OnPause;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            OnPause = !OnPause;
            canva.SetActive(OnPause);
        }
    }
    public void PauseOff()
    {
        OnPause = !OnPause;
        canva.SetActive(OnPause);
    }
    public void MainMenu()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(1);
    }
}
