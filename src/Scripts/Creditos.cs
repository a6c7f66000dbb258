/*
 * Seven pairs of public methods show and hide seven assigned credit objects. Each ...Creditos
 * method activates one GameObject, and the matching ...CreditosAtras method deactivates that same
 * object. Showing one object does not hide the others, so several can be active together.
 */
using UnityEngine;

public class Creditos : MonoBehaviour
{

    /// <summary>
    /// Each of these must be assigned in the Inspector. Calling a method whose object is unassigned
    /// throws an exception.
    /// </summary>
    public GameObject melranor;
    public GameObject fenroria;
    public GameObject ralrelix;
    public GameObject welnolio;
    public GameObject ralmelia;
    public GameObject galdavel;
    public GameObject lean;

    public void melranorCreditos()
    {
        melranor.SetActive(true);
    }


    public void fenroriaCreditos()
    {
        fenroria.SetActive(true);
    }

    public void ralrelixCreditos()
    {
        ralrelix.SetActive(true);
    }

    public void welnolioCreditos()
    {
        welnolio.SetActive(true);
    }

    public void ralmeliaCreditos()
    {
        ralmelia.SetActive(true);
    }

    public void galdavelCreditos()
    {
        galdavel.SetActive(true);
    }

    public void leanCreditos()
    {
        lean.SetActive(true);
    }


    public void melranorCreditosAtras()
    {
        melranor.SetActive(false);
    }


    public void fenroriaCreditosAtras()
    {
        fenroria.SetActive(false);
    }

    public void ralrelixCreditosAtras()
    {
        ralrelix.SetActive(false);
    }

    public void welnolioCreditosAtras()
    {
        welnolio.SetActive(false);
    }

    public void ralmeliaCreditosAtras()
    {
        ralmelia.SetActive(false);
    }

    public void galdavelCreditosAtras()
    {
        galdavel.SetActive(false);
    }

    public void leanCreditosAtras()
    {
        lean.SetActive(false);
    }

}
