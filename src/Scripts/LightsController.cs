/*
 * Blinks four lights independently. Each light has its own countdown, and when that countdown
 * drops below zero the light's enabled state is toggled and a new random delay is drawn.
 */
using UnityEngine;

public class LightsController : MonoBehaviour
{
    public Light luzSpot1;
    public Light luzSpot2;
    public Light luzSpot3;
    public Light luzGeneral;
    /// <summary>
    /// The Inspector values set the first delays. A value of zero makes that light toggle on the
    /// first frame.
    /// </summary>
    public float timer;
    public float timer2;
    public float timer3;
    public float timer4;
    
    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;
        timer2 -= Time.deltaTime;
        timer3 -= Time.deltaTime;
        timer4 -= Time.deltaTime;

        if(timer < 0)
        {
            if (luzSpot1.enabled == true)
            {
                luzSpot1.enabled = false;
            }
            else
            {
                if (luzSpot1.enabled == false)
                {
                    luzSpot1.enabled = true;
                }
            }
            // A float argument selects the float overload, so the delay can be any value from 0.5
            // to 2 seconds.
            timer = Random.Range(0.5f, 2);
        }

        if (timer2 < 0)
        {
            if (luzSpot2.enabled == true)
            {
                luzSpot2.enabled = false;
            }
            else
            {
                if (luzSpot2.enabled == false)
                {
                    luzSpot2.enabled = true;
                }
            }
            // Both arguments are integers, so this uses the int overload with an exclusive
            // maximum. The delay is exactly 1 or 2 seconds.
            timer2 = Random.Range(1, 3);
        }

        if (timer3 < 0)
        {
            if (luzSpot3.enabled == true)
            {
                luzSpot3.enabled = false;
            }
            else
            {
                if (luzSpot3.enabled == false)
                {
                    luzSpot3.enabled = true;
                }
            }
            timer3 = Random.Range(0.5f, 1);
        }

        if (timer4 < 0)
        {
            if (luzGeneral.enabled == true)
            {
                luzGeneral.enabled = false;
            }
            else
            {
                if (luzGeneral.enabled == false)
                {
                    luzGeneral.enabled = true;
                }
            }
            timer4 = Random.Range(0.5f, 3);
        }
    }
}
