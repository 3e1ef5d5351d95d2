/*
 * Shows the stored high score on the menu and loads the next build scene, scene 3 or scene 2 from
 * its buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class newmenu : MonoBehaviour
{
    public Text hs;
    private void Start()
    {
        hs.text = "HIGH SCORE: " + PlayerPrefs.GetInt("highscore", 0);
    }
    public void startgame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex+1);
    }
    public void quit()
    {
        SceneManager.LoadScene(3);
    }
    public void howtoplay()
    {
        SceneManager.LoadScene(2);
    }
}
