/*
 * Chases the player target when within range close, choosing idle or walk clips by distance, and
 * dies when touched by an object tagged with a color it does not carry. A dead enemy destroys
 * itself and joins Jugador.enemigosMuertos, so Jugador.Muerte can call Respawn on it to spawn a
 * fresh copy of Enemy at spawnPoint.
 */
using UnityEngine;

public class Enemigo : MonoBehaviour
{
    [SerializeField]
    private States currentState;
    public float velocidadMovimiento;
    public Rigidbody2D rb;
    public float distance;
    public float close;
    public Transform objetivo;
    public Transform miPosicion;
    public SpriteRenderer renderer;
    public Animator animator;
    public Jugador jugador;
    public Transform spawnPoint;
    public GameObject Enemy;
    enum States {IDLE, MOVING, ATTACK, MUERTO};
    public bool rojo;
    public bool azul;
    private bool muerto;
    public bool amarillo;
    void Start()
    {
    }   
    void Update()
    {
        // The three checks run in order, so the last match sets the clip: with close 3 and
        // distance 4 the enemy ends IDLE; with close 8 and distance 3 it moves and ends ATTACK.
        distance = Vector2.Distance(objetivo.position, transform.position);

        if(distance <= close)
        { 
             Move();
             currentState = States.MOVING;
             animator.Play("enemy_walk");

        }
        if(distance <= 5)
{
            currentState = States.ATTACK;
            animator.Play("enemy_walk");
}
        if(distance > close)
        {
            currentState = States.IDLE;
             animator.Play("enemy_idle");
        }
    }

    void Move()
    {
        // MoveTowards never overshoots the target; at speed 2 and a 0.02 s frame it steps 0.04
        // units.
        transform.position = Vector2.MoveTowards(transform.position, objetivo.transform.position, velocidadMovimiento * Time.deltaTime);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // An enemy survives only the tag of its own color; after Rojo, an Azul-tagged object kills
        // it. Destroy takes effect after the current frame's update, so the lines after it still
        // run.
        if(other.gameObject.CompareTag("Azul"))
        {
            if(azul == false)
            {
                Destroy(this.gameObject);
                muerto = true;
                jugador.enemigosMuertos.Add(this);
                currentState = States.MUERTO;
            }
            
        }
        if(other.gameObject.CompareTag("Rojo"))
        {
            if(rojo == false)
            {
                Destroy(this.gameObject);
                muerto = true;
                jugador.enemigosMuertos.Add(this);
                currentState = States.MUERTO;
            }
            
        }
        if(other.gameObject.CompareTag("Amarillo"))
        {
            if(amarillo == false)
            {
                Destroy(this.gameObject);
                muerto = true;
                jugador.enemigosMuertos.Add(this);
                currentState = States.MUERTO;
            }
            
        }
        // Respawn runs here only if muerto was already set, as by a color branch above.
        if (other.gameObject.CompareTag("Player"))
        {
            
            jugador.Muerte();  
            if(muerto == true)
            {
                Respawn();
            }         
        }  
    }
    public void Respawn()
    {
        // The copy is made from the Enemy object assigned in the inspector and then moved to
        // spawnPoint.
        GameObject nuevoEnemigo = Instantiate(Enemy);
        nuevoEnemigo.transform.position = spawnPoint.transform.position;
    }
    public void Rojo()
    {
        rojo = true;
        amarillo = false;
        azul = false;
        renderer.color = Color.red;
    }
    public void Azul()
    {
        rojo = false;
        azul = true;
        amarillo = false;
        renderer.color = Color.blue;
    }
}
