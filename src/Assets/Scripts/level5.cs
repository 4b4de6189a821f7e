using UnityEngine;

public class Level5 : MonoBehaviour
{
    public Enemigo enemigo;
    void Start()
    {
        // Turns the enemy red, so Rojo-tagged objects no longer kill it.
        enemigo.Rojo();
    }
}
