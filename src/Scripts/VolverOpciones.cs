/*
 * Button callbacks: OnClick loads scene 0 and ClickRestart loads scene 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class VolverOpciones : MonoBehaviour
{
    public void OnClick()
    {
        SceneManager.LoadScene(0);
    }

    public void ClickRestart()
    {
        SceneManager.LoadScene(1);
    }
}
