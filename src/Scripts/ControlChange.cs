/*
 * Turns keyboard input into block flags, animator bools and steps of a head transform among three
 * fixed positions. A countdown flips cambio at random, and each flip swaps the key sets. When
 * cambio is false, A and D block and the arrows move the head. When it is true, the arrows block
 * and A and D move it. Each flip clears both block flags and their animator bools, and shows the
 * sprite for 1.5 seconds. Other components read the public bd and bi flags each frame to tell
 * whether a block is held.
 */
using UnityEngine;

public class ControlChange : MonoBehaviour
{
    public bool cambio;
    public bool bd;
    public bool bi;
    /// <summary>
    /// Seconds until the next flip. A starting value of zero or below flips on the first frame.
    /// </summary>
    public float timer;
    public float choptimer = 1.5f;
    public Transform myHead; //la cabeza
    public Vector3 izquierda; //posiciones para cambiar la cabeza
    public Vector3 medio;
    public Vector3 derecha;
    public Animator anim;
    public SpriteRenderer spr;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;
        choptimer -= Time.deltaTime;

       if(timer <= 0)
        {
            // Both arguments are integers, so this uses the int overload of Random.Range. The next
            // interval is a whole number from 3 to 9 seconds, because 10 is excluded.
            timer = Random.Range(3, 10);
            choptimer = 1.5f;
            cambio = !cambio;
            bd = false;
            bi = false;
            anim.SetBool("BD", false);
            anim.SetBool("BI", false);
        }

        // choptimer keeps falling after it passes zero, so the sprite stays hidden until the next
        // flip resets it to 1.5.
        if(choptimer > 0)
        {
            spr.enabled = true;
        }

        if(choptimer <= 0)
        {
            spr.enabled = false;
        }

        if(cambio == false) //si cambio es falso
        {
            if (Input.GetKey(KeyCode.A))
            {
                anim.SetBool("BD", true);
                bd = true;
            }
            if (Input.GetKeyUp(KeyCode.A))
            {
                bd = false;
                anim.SetBool("BD", false);
            }
            if (Input.GetKeyDown(KeyCode.D))
            {
                anim.SetBool("BI", true);
                bi = true;
            }
            if (Input.GetKeyUp(KeyCode.D))
            {
                bi = false;
                anim.SetBool("BI", false);
            }
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                // Vector3 equality is approximate, so the head moves only when it sits on one of
                // the three stored positions. From izquierda this key does nothing.
                if (myHead.transform.position == medio)
                {
                    myHead.transform.position = izquierda;
                    anim.SetBool("PI", true);
                }
                else
                {
                    if (myHead.transform.position == derecha)
                    {
                        myHead.transform.position = medio;
                        anim.SetBool("PI", true);
                    }
                }
            }
            if (Input.GetKeyUp(KeyCode.LeftArrow))
            {
                anim.SetBool("PI", false);

            }
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                if (myHead.transform.position == medio)
                {
                    myHead.transform.position = derecha;
                    anim.SetBool("PD", true);
                }
                // This check must stay after the medio check. If it came first, a press at
                // izquierda would move the head to medio, then match medio and carry on to derecha
                // in the same press.
                if (myHead.transform.position == izquierda)
                {
                    myHead.transform.position = medio;
                    anim.SetBool("PD", true);
                }
            }
            if (Input.GetKeyUp(KeyCode.RightArrow))
            {
                anim.SetBool("PD", false);
            }


        }
            // Mirror of the branch above, with the arrow keys blocking and A and D moving the
            // head.
            if (cambio == true) //si cambio es verdadero
            {
                if (Input.GetKey(KeyCode.LeftArrow))
                {
                    anim.SetBool("BD", true);
                    bd = true;
                }
                if (Input.GetKeyUp(KeyCode.LeftArrow))
                {
                    bd = false;
                    anim.SetBool("BD", false);
                }
                if (Input.GetKey(KeyCode.RightArrow))
                {
                    anim.SetBool("BI", true);
               
                    bi = true;
                }
                if (Input.GetKeyUp(KeyCode.RightArrow))
                {
                    bi = false;
                    anim.SetBool("BI", false);
                }
                if (Input.GetKeyDown(KeyCode.A))
                {
                if (myHead.transform.position == medio)
                {
                    myHead.transform.position = izquierda;
                    anim.SetBool("PI", true);
                }
                else
                {
                    if (myHead.transform.position == derecha)
                    {

                        myHead.transform.position = medio;
                        anim.SetBool("PI", true);
                    }
                }

            }
                if (Input.GetKeyUp(KeyCode.A))
                {
                    anim.SetBool("PI", false);
                }
                if (Input.GetKeyDown(KeyCode.D))
                {
                if (myHead.transform.position == medio)
                {
                    myHead.transform.position = derecha;
                    anim.SetBool("PD", true);
                }
                // Same ordering rule as in the arrow-key branch: this check must follow the medio
                // one, or one press would move the head two steps.
                if (myHead.transform.position == izquierda)
                {
                    myHead.transform.position = medio;
                    anim.SetBool("PD", true);
                }
            }
                if (Input.GetKeyUp(KeyCode.D))
                {
                    anim.SetBool("PD", false);
                }
            }
        }
    }
