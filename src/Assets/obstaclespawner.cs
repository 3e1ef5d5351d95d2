/*
 * Places obstacles ahead in batches of eight, 30 units apart along z, picking a random prefab and
 * a lane from its index: one batch on start, then another each second of game time until the run
 * ends.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class obstaclespawner : MonoBehaviour
{
    public GameObject[] obj;
    private float interval = 1f;
    private float timer;
    public Vector3 offset;
    void Start()
    {
        for (int i = 0; i < 8; i++)
        {
            int n = Random.Range(0, obj.Length);
            float x = 0;
            // Index 2 goes to x 6, index 0 to x -6, and any other index stays in the centre.
            switch (n)
            {
                case 2 :
                    x = 6;
                    break;
                case 0 :
                    x = -6f;
                    break;
                default :
                    x = 0;
                    break;
            }
            offset.x = x;
            GameObject spawned = Instantiate(obj[n]);
            spawned.transform.position = transform.position+offset;
            offset.z += 30f;
            Destroy(spawned, 10000f);
        }
        // A batch advances offset by 240; the extra 22 puts the next batch 262 past this one's
        // first obstacle.
        offset.z += 22f;
    }
    
    void Update()
    {
        if (!FindObjectOfType<manager>().ended)
        {
            if (timer > interval)
            {
                for(int i = 0; i < 8; i++)
                {
                    int n = Random.Range(0, obj.Length);
                    float x = 0;
                    switch (n)
                    {
                        case 2:
                            x = 6;
                            break;
                        case 0:
                            x = -6f;
                            break;
                        case 1:
                            x = 0f;
                            break;
                        default:
                            // Prefabs past index 2 get a random whole-number x; the int overload
                            // excludes the upper bound, giving -7 to 6.
                            x = Random.Range(-7, 7);
                            break;
                    }
                    offset.x = x;
                    GameObject spawned = Instantiate(obj[n]);
                    spawned.transform.position = transform.position + offset;
                    offset.z += 30f;
                    Destroy(spawned, 1000f);
                }
                // 240 plus 10 makes each batch start 250 after the previous one.
                offset.z += 10f;
                timer = 0;
            }
            timer += Time.deltaTime;
        }
        
    }
}
