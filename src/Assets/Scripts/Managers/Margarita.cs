/*
 * Hides a pickup when the player touches it and raises agarrado, which Puerta and Level2Manager
 * poll each frame; Restart, called from Jugador.Muerte, shows it again and clears the flag.
 */
using UnityEngine;

public class Margarita : MonoBehaviour
{
    public bool agarrado;
    [SerializeField]
    private States currentState;
    public SpriteRenderer spriterenderer;
    enum States { AVAILABLE, AGARRADO };
    void Start()
    {

    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.CompareTag("Player"))
        {
            agarrado = true;
            spriterenderer.enabled = false;
            currentState = States.AGARRADO;
        }
    }

    public void Restart()
    {
        agarrado = false;
        spriterenderer.enabled = true;
        currentState = States.AVAILABLE;
    }
}
