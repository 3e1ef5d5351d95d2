/*
 * Answers an exit prompt: yes quits the application, no loads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class exitoption : MonoBehaviour
{
    public void yes()
    {
        Application.Quit();
    }
    public void no()
    {
        SceneManager.LoadScene(0);
    }
}
