/*
 * Update reads raw axis input into a normalized direction and feeds the animator; FixedUpdate
 * applies it as Rigidbody2D velocity. The flags rojo, azul and amarillo hold the player's color,
 * set by pickups and tested by hazards and enemies. Muerte is the shared reset: back to spawnPoint
 * as red, door and pickup restarted, recorded enemies respawned.
 */
using System.Collections.Generic;
using UnityEngine;

public class Jugador : MonoBehaviour
{
    [SerializeField]
    private States currentState;
    enum States { ROJO, AZUL, AMARILLO, BLANCO };

    public float velocidadMovimiento;
    public Rigidbody2D rb;

    Vector2 moveDirection;
    public Animator animator;
    public SpriteRenderer renderer;
    public bool rojo;
    public bool azul;
    public bool amarillo;

    private bool moverse;

    public GameObject spawnPoint;

    public Transform tf;

    public Puerta puerta;

    public Margarita margarita;

    public bool iDied;
    public bool blanco;
    public List<Enemigo> enemigosMuertos = new List<Enemigo>();

    void Start()
    {   
        renderer.color = Color.red;
        rojo = true;
        currentState = States.ROJO;

        moverse = true;
    }
    void Update()
    {
        ValoresMovimiento();
        animator.SetFloat("Horizontal", moveDirection.x);
        animator.SetFloat("Vertical", moveDirection.y);
        animator.SetFloat("Speed", moveDirection.sqrMagnitude);
    }

    void FixedUpdate()
    {
        Move();
    }

    void ValoresMovimiento()
    {
        if(moverse == true)
        {
            float x = Input.GetAxisRaw("Horizontal");
        float y = Input.GetAxisRaw("Vertical");
        // Normalizing keeps diagonals at unit length, e.g. (1,1) becomes about (0.707,0.707).
        moveDirection = new Vector2(x,y).normalized;
        }
        
    }
    void Move()
    {
        rb.velocity = new Vector2(moveDirection.x * velocidadMovimiento, moveDirection.y * velocidadMovimiento);
    }
    public void Azul()
    {
        renderer.color = Color.blue;
        azul = true;
        rojo = false;
        amarillo = false;
        currentState = States.AZUL;
        Debug.Log("ahora sos azul");
        // Azul is the only color setter that clears iDied.
        iDied = false;
    }
    public void Muerte()
    {
        Respawn();
        puerta.Restart();
        margarita.Restart();
        iDied = true;
        foreach (Enemigo enemigo in enemigosMuertos)
        {
            enemigo.Respawn();
        }
        // Respawned enemies are new objects, so clearing stops the same entries from spawning
        // again on the next death.
        enemigosMuertos.Clear();
    }

    
    void Respawn()
    {
        transform.position = spawnPoint.transform.position;
        renderer.color = Color.red;
        rojo = true;
        azul = false;
        amarillo = false;

    }
    public void Rojo()
    {
        renderer.color = Color.red;
        azul = false;
        rojo = true;
        amarillo = false;
        currentState = States.ROJO;
        
    }

    public void Amarillo()
    {
        renderer.color = Color.yellow;
        azul = false;
        rojo = false;
        amarillo = true;
        currentState = States.AMARILLO;
    }
    
    public void Blanco()
    {
        // Only color and state change here; the three color flags keep their values.
        renderer.color = Color.white;
        currentState = States.BLANCO;
    }
}
