/*
 * Shows a speaker at random intervals. Two seconds later its sound object turns on, and at 2.5
 * seconds both are hidden. If ccs.bd is false while the sound is on, scm.vida drops by one, at
 * most once per appearance.
 */
using UnityEngine;
using UnityEngine.UI;

public class WaveScriptR : MonoBehaviour
{
    public GameObject parlante;
    public GameObject sonido;
    public ScoreManager scm;
    public ControlChange ccs;
    public int min;
    public bool encenderTiempo;
    public float tiempo;
    public float tiempoMuerto;
    public bool RSpeaker;
    public bool RWaves;
    // Start is called before the first frame update
    void Start()
    { 
        Invoke("invo", min);
    }

    // Update is called once per frame
    void Update()
    {
        tiempoMuerto = tiempoMuerto + Time.deltaTime;
        // Rerolled every frame to a whole number from 7 to 29. Each invo reschedules with the
        // latest roll, while the first call in Start uses the Inspector value.
        min = Random.Range(7, 30);

        if (encenderTiempo == true)
        {
            tiempo = tiempo + Time.deltaTime;
        }

        if (tiempo >= 2.5)
        {
            parlante.SetActive(false);
            RSpeaker = false;
            encenderTiempo = false;
            sonido.SetActive(false);
            RWaves = false;
            tiempo = 0;
        }

        if (encenderTiempo == true && tiempo >= 2)
        {
            sonido.SetActive(true);
            RWaves = true;
        }

        if (ccs.bd == false && RWaves == true && tiempoMuerto >= 6 && RSpeaker == true)
        {
            scm.vida = scm.vida - 1;
            RSpeaker = false;
            RWaves = false;
        }
    }

    void invo()
    {
        parlante.SetActive(true);

        encenderTiempo = true;

        RSpeaker = true;

        Invoke("invo", min);
    }

}
