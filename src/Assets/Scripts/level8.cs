using UnityEngine;

public class Level8 : MonoBehaviour
{
    public Enemigo enemigorojo1;
    public Enemigo enemigorojo2;
    public Enemigo enemigoazul1;
    public Enemigo enemigoazul2;

    void Start()
    {
        // All four become blue, so only Rojo- or Amarillo-tagged objects can kill them.
        enemigorojo1.Azul();
        enemigorojo2.Azul();
        enemigoazul1.Azul();
        enemigoazul2.Azul();
    }
    
    void Update()
    {

    }
}
