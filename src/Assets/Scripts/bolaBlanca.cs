using UnityEngine;

/// <summary>
/// Pickup that turns the player white on touch through Jugador.Blanco, which only recolors and sets
/// state, leaving the color flags as they were; Update resets currentState while the renderer is
/// enabled.
/// </summary>
public class bolaBlanca : MonoBehaviour
{
    [SerializeField]
    private States currentState;
    public Jugador jugador;
    enum States { AVAILABLE, AGARRADO };
    public SpriteRenderer renderer;

    void Update()
    {
        if(renderer.enabled == true)
        {
            currentState = States.AVAILABLE;
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
             jugador.Blanco();           
             currentState = States.AGARRADO;    
        }
    }
    public void Restart()
    {
        currentState= States.AVAILABLE;
    }
}
