/*
 * Loads the scene at build index 0 when backmenu is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class back : MonoBehaviour
{
    public void backmenu()
    {
        SceneManager.LoadScene(0);
    }
}
