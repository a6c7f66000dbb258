using UnityEngine;
using UnityEngine.UI;

public class scoreFinal : MonoBehaviour
{
    public int scoreFinal1;
    public Text scorefinal;
    // Start is called before the first frame update
    void Start()
    {
         // Reads the score that DestructorPointss saved. Returns 0 if nothing was saved.
         scoreFinal1 = PlayerPrefs.GetInt("puntaje");
        scorefinal.text = "SCORE : " + scoreFinal1;
    }
}
