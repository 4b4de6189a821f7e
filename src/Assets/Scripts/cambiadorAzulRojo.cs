/*
 * Kills the player on contact when layer 0 of the animator is in azul without Jugador.azul, or in
 * rojo without Jugador.rojo; any other state lets the player pass.
 */
using UnityEngine;

public class CambiadorAzulRojo : MonoBehaviour
{
    public Animator animator;
    public Jugador jugador;
    public void OnTriggerEnter2D(Collider2D other)
    {
       if (other.gameObject.CompareTag("Player"))
       {
         if (animator.GetCurrentAnimatorStateInfo(0).IsName("azul") && jugador.azul == false)
         {
            jugador.Muerte();
         } 
         if (animator.GetCurrentAnimatorStateInfo(0).IsName("rojo") && jugador.rojo == false)
         {
            jugador.Muerte();
         } 
       } 
    }
}
