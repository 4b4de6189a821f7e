/*
 * Floor tile that shows its activated sprite and sets on the first time the player touches it;
 * Flecha reads on, which nothing here turns off.
 */
using UnityEngine;

public class SwapA : MonoBehaviour
{
    public SpriteRenderer renderer;

    public Sprite desactivado;

    public Sprite activado;
    public bool on;

    void Start()
    {
        renderer.sprite = desactivado;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.CompareTag("Player"))
        {
            renderer.sprite = activado;
            on = true;
        }
    }
}
