/*
 * Works like WaveScriptR but is driven by ccs.bi. A speaker appears at random intervals, its sound
 * turns on 2 seconds later, and both hide at 2.5 seconds. Losing a life needs the sound on, bi
 * false and tiempoMuerto at 6 or more. The flags then clear, so one appearance costs at most one
 * life.
 */
using UnityEngine;
using UnityEngine.UI;

public class WavesScript : MonoBehaviour
{
    public GameObject parlante;
    public GameObject sonido;
    public Image instr;
    public ScoreManager scm;
    public ControlChange ccs;
    public int min;
    public bool encenderTiempo;
    public float tiempo;
    public float tiempoMuerto;
    public bool LSpeaker;
    public bool LWaves;
    void Start()
    {
   

        Invoke("invo", min);
    }

    // Update is called once per frame
    void Update()
    {
        tiempoMuerto = tiempoMuerto + Time.deltaTime;
        min = Random.Range(7, 30);

        // The instruction image is hidden once tiempoMuerto reaches 5 seconds.
        if(tiempoMuerto >= 5)
        {
            instr.enabled = false;
        }

        if (encenderTiempo == true)
        {
            tiempo = tiempo + Time.deltaTime;
        }

        if(tiempo >= 2.5)
        {
            parlante.SetActive(false);
            LSpeaker = false;
            encenderTiempo = false;
            sonido.SetActive(false);
            LWaves = false;
            tiempo = 0;
        }

        if(encenderTiempo == true && tiempo >= 2)
        {
            sonido.SetActive(true);
            LWaves = true;
        }

        if(ccs.bi == false && LWaves == true && tiempoMuerto >= 6 && LSpeaker == true)
        {
            scm.vida = scm.vida - 1;
            LSpeaker = false;
            LWaves = false;
        }
    }

    void invo()
    {
        parlante.SetActive(true);

        encenderTiempo = true;

        LSpeaker = true;

        Invoke("invo", min);
    }

   }
