/*
 * Kills the player on contact unless Jugador.rojo is set, resetting the level through Muerte.
 */
using UnityEngine;

public class Rojo : MonoBehaviour
{
    public Jugador jugador;
    private void OnTriggerEnter2D(Collider2D other)
    {
      if (other.gameObject.CompareTag("Player") && jugador.rojo == false)
      {
         jugador.Muerte();
      } 
    }
}
