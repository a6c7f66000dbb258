/*
 * Adds 100 points each time an object tagged Obj enters the trigger. Every frame it shows the
 * total and saves it under puntaje.
 */
using UnityEngine;
using UnityEngine.UI;

public class DestructorPointss : MonoBehaviour
{
    public int puntos;
    public Text score;
 
    // Update is called once per frame
    void Update()
    {
        score.text = "SCORE: " + puntos;
        PlayerPrefs.SetInt("puntaje",puntos);
    }


    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Obj")
        {
            puntos = puntos + 100;
        }
    }
}
