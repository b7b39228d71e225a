/*
 * Handlers that start asynchronous loads of the scenes at build indices 1, 2 and 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartGame : MonoBehaviour
{
    public void Nextlevel()
    {
        SceneManager.LoadSceneAsync(1);
    }
        public void opencredits()
    {
        SceneManager.LoadSceneAsync(2); 
    }
    public void Startscene()
    {
        SceneManager.LoadSceneAsync(0);
    }
}
