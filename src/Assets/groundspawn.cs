/*
 * Spawns one ground piece at the offset on start, then one more 250 units further along z each
 * second until the run ends.
 */
using UnityEngine;

public class groundspawn : MonoBehaviour
{
    public GameObject alas;
    private float timer;
    private float interval = 1f;
    public Vector3 offset;
    void Start()
    {
        GameObject ground = Instantiate(alas);
        ground.transform.position = transform.position+offset;
        Destroy(ground, 10000f);
    }
    
    void Update()
    {
        if (!FindObjectOfType<manager>().ended)
        {
            if (timer > interval)
            {
                // Offset accumulates, so successive pieces land 250, 500, 750 past the first.
                offset.z += 250f;
                GameObject ground = Instantiate(alas);
                ground.transform.position = transform.position + offset;
                Destroy(ground, 1000f);
                timer = 0;
            }
            timer += Time.deltaTime;
        }
    }
}
