/*
 * Keeps a running score that rises by one per second of game time until the manager's ended flag
 * is set, then shows the end panel with the score and the stored high score.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class clear : MonoBehaviour
{
    public Text scoretext;
    public int num;
    private float interval = 1f;
    private float timer;
    public Text scr;
    public Text hsc;
    public GameObject stopgame;
    public GameObject pict;

    // Update is called once per frame
    void Update()
    {
        scoretext.text = num.ToString("0");
        if (!FindObjectOfType<manager>().ended)
        {
            // Because deltaTime is scaled, a paused game (timeScale 0) adds nothing to timer, so
            // the score stops too.
            if (timer >= interval)
            {
                num = num + 1;
                timer = 0;
            }
            timer += Time.deltaTime;
        }
    }
    public void endnow()
    {
        stopgame.SetActive(true);
        pict.SetActive(false);
        scr.text = "SCORE: " + num.ToString("0");
        // Only a strictly higher score overwrites the stored value; a tie shows the plain high
        // score label.
        if(num > PlayerPrefs.GetInt("highscore",0))
        {
            PlayerPrefs.SetInt("highscore", num);
            hsc.text = "NEW HIGH SCORE: " + PlayerPrefs.GetInt("highscore", 0);
        }
        else
        {
            hsc.text = "HIGH SCORE: "+ PlayerPrefs.GetInt("highscore",0);
        }
        
    }
    public void restart()
    {
        stopgame.SetActive(false);
        pict.SetActive(true);
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void exit()
    {
        SceneManager.LoadScene(0);
    }
}
