using UnityEngine;

/// <summary>
/// Holds Inspector references only; Start and Update do nothing.
/// </summary>
public class GameManager : MonoBehaviour
{
    GameObject[] letras;
    [SerializeField]
    private GameObject flecha;
    [SerializeField]
    private GameObject puerta;
    
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    
}
