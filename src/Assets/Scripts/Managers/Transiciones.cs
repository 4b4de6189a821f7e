/*
 * Plays an opening transition when the scene starts, switches to the closing one once the door
 * reports salio, and loads the next scene in build order after that closing clip has played
 * through.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Transitions : MonoBehaviour
{
    public Animator transiciones;
    public Puerta puerta;
    void Start()
    {
        transiciones.Play("transicion");
    }
    // Update is called once per frame
    void Update()
    {
        if (puerta.salio == true)
        {
            transiciones.Play("transicion_end");
        }
        if (transiciones.GetCurrentAnimatorStateInfo(0).IsName("transicion_end"))
        {
            // normalizedTime reaches 1.0 at the end of the clip's first pass, e.g. 0.5 halfway
            // through.
            if (transiciones.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
            {
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
            }
           
        }
        
    }
}
