/*
 * Lights an arrow once the SwapW, SwapA, SwapS and SwapD tiles have all been touched, in any
 * order; Puerta reads on to open.
 */
using UnityEngine;

public class Flecha : MonoBehaviour
{
    public SpriteRenderer renderer;

    public Sprite desactivado;

    public Sprite activado;
    public bool on;
    public bool wActivado;
    public bool aActivado;
    public bool sActivado;
    public bool dActivado;
    

    public SwapW w;
    public SwapA a;
    public SwapS s;
    public SwapD d;

    void Start()
    {
        renderer.sprite = desactivado;
    }

    void Update()
    {
        // The four latches are only ever set true here, so a tile counts once touched and stays
        // counted.
        if(w.on == true)
        {
            wActivado = true;
        }
        if(a.on == true)
        {
            aActivado = true;
        }
        if(d.on == true)
        {
            dActivado = true;
        }
        if(s.on == true)
        {
            sActivado = true;
        }
        if(wActivado == true && aActivado == true && sActivado == true && dActivado == true)
        {
            cambiarSprite();
        }
        void cambiarSprite()
        {
            renderer.sprite = activado;
            on = true;
        }
    }
}
