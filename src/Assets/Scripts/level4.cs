using UnityEngine;


/// <summary>
/// Holds references only; both callbacks are empty.
/// </summary>
public class Level4 : MonoBehaviour
{
    public Jugador jugador;

    public bolaAzul bola;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
