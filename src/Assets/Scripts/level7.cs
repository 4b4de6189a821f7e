using UnityEngine;

public class Level7 : MonoBehaviour
{
    public Enemigo enemigo1;
    public Enemigo enemigo2;
    public Jugador jugador;
    /// <summary>
    /// Turns both enemies and the player blue at start; Jugador.Azul also clears iDied.
    /// </summary>
    void Start()
    {
        enemigo2.Azul();
        enemigo1.Azul();
        jugador.Azul();
        if(jugador.iDied == true)
        {
            jugador.Azul();
        }
    }
}
