/*
 * Kills the player on contact unless Jugador.amarillo is set, resetting the level through Muerte.
 */
using UnityEngine;

public class Amarillo : MonoBehaviour
{
    public Jugador jugador;
    private void OnTriggerEnter2D(Collider2D other)
    {
      if (other.gameObject.CompareTag("Player") && jugador.amarillo == false)
      {
         jugador.Muerte();
      } 
    }
}
