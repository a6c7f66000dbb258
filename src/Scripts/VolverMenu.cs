using UnityEngine;
using UnityEngine.SceneManagement;

public class VolverMenu : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // Escape returns to scene 0 from any scene holding this component.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
             SceneManager.LoadScene(0);    
        }
    }
}
