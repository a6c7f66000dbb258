/*
 * Periodically activates two speaker objects and times the wave object of each one while it is
 * active. The waves appear 2 seconds after activation, and the speaker and its waves are both
 * hidden once more than 16 seconds have passed.
 */
using UnityEngine;

public class Parlantes : MonoBehaviour
{
    public GameObject parlante1;
    public GameObject parlante2;
    public GameObject ondas1;
    public GameObject ondas2;
    public bool parl1;
    public bool parl2;

    public float min;
    public float max;
    public float tiempo;
    public float tiempo1;
    // Start is called before the first frame update
    void Start()
    {
        // Random.Range runs only once here, so each speaker keeps a fixed repeat interval for the
        // whole session. The first calls come after 2 and 1 seconds.
        InvokeRepeating("CrearParlante1",2, Random.Range(min, max));
        InvokeRepeating("CrearParlante2", 1, Random.Range(min, max));
    }

    private void CrearParlante1()
    {
        parlante1.SetActive(true);
        parl1 = true;
        tiempo = 0;
    }

    private void CrearParlante2()
    {
        parlante2.SetActive(true);
        parl2 = true;
        tiempo1 = 0;
    }

    // Update is called once per frame
    void Update()
    {
        tiempo = tiempo + Time.deltaTime;
        tiempo1 = tiempo1 + Time.deltaTime;

        if(parl1 == true)
        {
            if(tiempo >= 2 && tiempo <= 10)
            {
                ondas1.SetActive(true);
            }
            // If a repeat interval is 16 seconds or less, the next activation resets the timer to
            // 0 before this point is reached.
            if(tiempo > 16)
            {
                ondas1.SetActive(false);
                parlante1.SetActive(false);
                parl1 = false;
            }
       }

        if(parl2 == true)
        {
            if (tiempo1 >= 2 && tiempo1 <= 10)
            {
                ondas2.SetActive(true);
            }
            if (tiempo1 > 16)
            {
                ondas2.SetActive(false);
                parlante2.SetActive(false);
                parl2 = false;
            }

        }
    }
}
