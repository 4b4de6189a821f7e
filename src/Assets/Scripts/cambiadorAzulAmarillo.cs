/*
 * Hazard whose animator cycles colors: on player contact it reads the current state of layer 0,
 * killing the player in azul without Jugador.azul or in amarillo without Jugador.amarillo.
 */
using UnityEngine;

public class CambiadorAzulAmarillo : MonoBehaviour
{
    public Animator animator;
    public Jugador jugador;
    public void OnTriggerEnter2D(Collider2D other)
    {
       if (other.gameObject.CompareTag("Player"))
       {
         if (animator.GetCurrentAnimatorStateInfo(0).IsName("azul") && jugador.azul == false)
         {
            // Logs the flag before Muerte resets the player to red.
            Debug.Log("estado Azul " + jugador.azul);
            jugador.Muerte();
         } 
         if (animator.GetCurrentAnimatorStateInfo(0).IsName("amarillo") && jugador.amarillo == false)
         {
            Debug.Log("estado Amarillo" + jugador.amarillo);
            jugador.Muerte();
         } 
       } 
    }
}
