/*
 * Holds the shared ended flag; endgame sets it and shows results once.
 */
using UnityEngine;

public class manager : MonoBehaviour
{
    public bool ended;

    public void endgame()
    {
        if (!ended)
        {
            ended = true;
            FindObjectOfType<clear>().endnow();
        }
    }
}
