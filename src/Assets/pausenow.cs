/*
 * Toggles a pause menu with Escape, freezing game time by setting timeScale to 0 and showing the
 * current score and stored high score; the menu's buttons resume, reload this scene or return to
 * scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class pausenow : MonoBehaviour
{
    /// <summary>
    /// Static, so it outlives scene loads; every way out of the pause sets it back to false.
    /// </summary>
    public static bool stop = false;
    public Text sc;
    public Text hs;
    public GameObject pauseui;
    public GameObject pict;
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (!stop)
            {
                stopgame();
            }
            else
            {
                continuegame();
            }
        }
    }
    void stopgame()
    {
        pauseui.SetActive(true);
        pict.SetActive(false);
        sc.text = "SCORE: "+FindObjectOfType<clear>().num.ToString("0");
        hs.text = "HIGH SCORE: " + PlayerPrefs.GetInt("highscore", 0);
        Time.timeScale = 0f;
        stop = true;
    }

    public void retry()
    {
        pauseui.SetActive(false);
        pict.SetActive(true);
        // timeScale is global and survives the reload, so it is restored before loading.
        Time.timeScale = 1f;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        stop = false;
    }

    public void continuegame()
    {
        pauseui.SetActive(false);
        pict.SetActive(true);
        Time.timeScale = 1f;
        stop = false;

    }
    public void back()
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene(0);
        stop = false;
    }

}
