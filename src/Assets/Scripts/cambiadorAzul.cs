/*
 * Kills the player on contact unless Jugador.azul is set, resetting the level through Muerte.
 */
using UnityEngine;

public class Azul : MonoBehaviour
{
    public Jugador jugador;
    private void OnTriggerEnter2D(Collider2D other)
    {
      if (other.gameObject.CompareTag("Player") && jugador.azul == false)
      {
         jugador.Muerte();
      } 
    }
}
