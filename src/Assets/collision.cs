/*
 * Stops player steering and ends the run when this body hits a collider tagged obstacle.
 */
using UnityEngine;

public class collision : MonoBehaviour
{
    public movement move;
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.tag == "obstacle")
        {
                
            move.enabled = false;
            FindObjectOfType<manager>().endgame();
        }
    }
}
