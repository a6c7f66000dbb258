/*
 * Holds the life count vida, which starts at 3. It falls on each trigger with an Obj-tagged object
 * and is also lowered by the wave scripts. Each lost life is shown by activating one bar.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class ScoreManager : MonoBehaviour
{
    public GameObject barra1;
    public GameObject barra2;
    public GameObject barra3;
    public GameObject barraFin;
    public float time;
    public Animator anim;
    public int vida = 3;
  
    // Update is called once per frame
    void Update()
    {
            if (vida == 2)
            {
                barra1.SetActive(true);
            }

            if (vida == 1)
            {
                barra2.SetActive(true);
            }

            if(vida <= 0)
            {
                barra3.SetActive(true);
                barraFin.SetActive(true);
                // time only advances while vida is at or below zero, so the scene-3 load below
                // happens 3 seconds after death.
                time = time + Time.deltaTime;
                anim.SetBool("Dead", true);
            }

            if(time >= 3)
            {
                 SceneManager.LoadScene(3);
            }              
    }

    private void OnTriggerEnter(Collider col)
       {
            if (col.gameObject.tag == "Obj")
            {
                vida--;
            }
     }
} 
