using UnityEngine;

public class Level9 : MonoBehaviour
{
    public Jugador jugador;

    /// <summary>
    /// Makes the player white by setting blanco and recoloring its renderer directly.
    /// </summary>
    void Start()
    {
        jugador.blanco = true;
        jugador.renderer.color = Color.white;
    }
}
