/*
 * Runs a door that opens once the Flecha is on or the Margarita is taken, and sets salio when the
 * player then walks in; Transitions polls salio to load the next scene.
 */
using UnityEngine;

public class Puerta : MonoBehaviour
{
    [SerializeField]
    private States currentState;
    enum States { IDLE, ENCENDIDO};

    public Animator animator;
    public Flecha flecha;
    bool on;
    public Margarita margarita;

    public bool salio;


    public void Start()
    {
        animator.Play("puerta_idle");
        currentState = States.IDLE;
    }
    void Update()
    {
        if(flecha.on == true)
        {
           transicion();
        }
        if(margarita.agarrado == true)
        {
            transicion();
        }
    }

    void transicion()
    {
        animator.Play("puerta_transition");
        on = true;
        currentState = States.ENCENDIDO;
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // on is set only by transicion and cleared by Restart, so entering the door counts as
        // leaving only after it has opened.
        if(other.gameObject.CompareTag("Player") && on == true)
        {
            salio = true;
        }
    }

    public void Restart()
    {
        animator.Play("puerta_idle");
        on = false;
    }
}
