using UnityEngine;

/// <summary>
/// Pickup that turns the player red on touch through Jugador.Rojo and records this in currentState;
/// Update puts the state back to AVAILABLE on any frame the assigned SpriteRenderer is enabled.
/// </summary>
public class bolaRoja : MonoBehaviour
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
             jugador.Rojo();           
             currentState = States.AGARRADO;
           
        }
    }
    public void Restart()
    {
        currentState= States.AVAILABLE;
    }
}
