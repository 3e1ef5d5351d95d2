/*
 * Pushes the player forward along z and sideways by horizontal input, ending the run after falling
 * below y -2.
 */
using UnityEngine;

public class movement : MonoBehaviour
{
    public Rigidbody rb;
    public float move = 0.1f;
    void FixedUpdate()
    {
        rb.AddForce((Input.GetAxis("Horizontal")*1000)*Time.deltaTime,0f, move*Time.deltaTime);
        if(rb.position.y < -2f)
        {
            FindObjectOfType<manager>().endgame();
        }
    }
}
