using UnityEngine;

public class groundspawn : MonoBehaviour
{
    public GameObject alas;
    private float curr;
    private float now = 1f;
    public Vector3 offset;
    void Start()
    {
        GameObject temporary = Instantiate(alas);
        temporary.transform.position = transform.position+offset;
        Destroy(temporary, 10000f);
    }
    
    void Update()
    {
        if (!FindObjectOfType<manager>().ended)
        {
            if (curr > now)
            {
                offset.z += 250f;
                GameObject temporary = Instantiate(alas);
                temporary.transform.position = transform.position + offset;
                Destroy(temporary, 1000f);
                curr = 0;
            }
            curr += Time.deltaTime;
        }
    }
}
