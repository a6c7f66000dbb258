using UnityEngine;

public class generador : MonoBehaviour
{
    public GameObject[] obj;
    public float min;
    public float max;
    // Start is called before the first frame update
    void Start()
    {
        // The delay and the interval are each drawn once, so spawns keep one fixed period for the
        // scene.
        InvokeRepeating("invocador", Random.Range(min, max), Random.Range(min, max));
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    void invocador()
    {
        // The upper bound excludes obj.Length, so every prefab can be picked. An empty array
        // throws here.
        Instantiate(obj[UnityEngine.Random.Range(0, obj.Length)], transform.position, transform.rotation);
    }
}
