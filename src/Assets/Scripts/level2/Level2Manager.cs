/*
 * Plays the door's opening clip every frame after the Margarita has been taken.
 */
using UnityEngine;

public class Level2Manager : MonoBehaviour
{
    public Margarita margarita;
    public Puerta puerta;
    void Update()
    {
        if(margarita.agarrado == true)
        {
            puerta.animator.Play("puerta_transition");
        }
    }
}
