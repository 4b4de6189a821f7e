/*
 * Pickup that turns the player yellow on touch through Jugador.Amarillo and records this in
 * currentState; Update puts the state back to AVAILABLE on any frame the object's Renderer is
 * enabled.
 */
using UnityEngine;

public class bolaAmarilla : MonoBehaviour
{
    [SerializeField]
    private States currentState;
    public Jugador jugador;
    enum States { AVAILABLE, AGARRADO };

    void Update()
    {
        if(GetComponent<Renderer>().enabled == true)
        {
            currentState = States.AVAILABLE;
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
             jugador.Amarillo();           
             currentState = States.AGARRADO;                
        }
    }

    public void Restart()
    {
        currentState= States.AVAILABLE;
    }
}
