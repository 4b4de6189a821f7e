/*
 * Builds the game's nine levels in code, the way scenes would, and plays them by holding keys for
 * a number of engine frames. Cargar fills SceneManager.scenes with one action per level builder.
 * Each action clears creados, runs the builder, which places objects through Base and Crear, and
 * then runs Cablear to fill the scripts' empty public fields. LoadScene only marks a scene as
 * pending, so nothing exists until a frame runs; Cargar therefore runs one keyless frame that
 * builds the scene and starts its scripts. The static creados and jugador are shared by the
 * builders and Cablear, and they belong to the last scene built.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

// Hace lo que harían las escenas de Unity: construye cada nivel y lo juega con las teclas.
public static class Niveles
{
    /// <summary>
    /// Scripts of the scene being built, in creation order. Cablear looks up script-typed fields
    /// here, so the first created script of a type wins.
    /// </summary>
    static readonly List<MonoBehaviour> creados = new();
    /// <summary>
    /// Position in this array is the build index: niveles[0] is level 1 and niveles[8] is level 9.
    /// </summary>
    static readonly Action[] niveles = { Nivel1, Nivel2, Nivel3, Nivel4, Nivel5, Nivel6, Nivel7, Nivel8, Nivel9 };
    /// <summary>
    /// Set by Base and read by NuevoEnemigo, so a builder must call Base before it creates enemies.
    /// </summary>
    static Jugador jugador;

    /// <summary>
    /// nivel counts from 1, so Cargar(3) loads build index 2. A level past 9 makes the first frame
    /// fail with nothing built, and Cargar drops the false that Jugar returns. A level of 0 or less
    /// gives a negative index, and the scene list throws on it.
    /// </summary>
    public static void Cargar(int nivel)
    {
        // The list is rebuilt on every call, so loading twice still leaves exactly nine scenes.
        SceneManager.scenes.Clear();
        foreach (var construir in niveles)
        {
            // Each action captures its own construir, because a foreach variable is new on each
            // pass.
            SceneManager.scenes.Add(() =>
            {
                // Clearing first keeps Cablear from wiring this scene's fields to scripts of a
                // scene built earlier.
                creados.Clear();
                construir();
                // Wiring after the whole builder lets a field point at a script created later in
                // the same level. RunFrame runs this action before it sends Start, so fields are
                // already filled when Start runs.
                Cablear();
            });
        }
        SceneManager.LoadScene(nivel - 1);
        // This keyless frame builds the scene and sends Start, and it also runs one FixedUpdate
        // and one Update, so state may already change here.
        Jugar("", 1);
    }

    /// <summary>
    /// Every key in teclas is held for all cuadros frames, at 0.02 s each, and stays in Input.keys
    /// after the call. Returns false at the first frame that fails, which happens when the
    /// requested scene index is at or past the list's nine.
    /// </summary>
    public static bool Jugar(string teclas, int cuadros)
    {
        Input.keys = teclas;
        for (int i = 0; i < cuadros; i++)
        {
            if (!Engine.RunFrame())
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Prints the level number and then one line per object, in creation order: name, position to
    /// one decimal, colour name or "oculto" for a disabled renderer, sprite name and animator
    /// state, with empty parts dropped. For example, a blue ball from Bola at (6, -2) with no
    /// sprite or animator prints as "bolaAzul (6.0, -2.0) azul".
    /// </summary>
    public static void Mostrar()
    {
        Console.WriteLine("Nivel " + (SceneManager.GetActiveScene().buildIndex + 1));
        foreach (var objeto in Engine.objects)
        {
            var pintura = objeto.GetComponent<SpriteRenderer>();
            var animator = objeto.GetComponent<Animator>();
            var partes = new List<string> { objeto.name, objeto.transform.position.ToString() };
            if (pintura != null)
            {
                partes.Add(pintura.enabled ? NombreColor(pintura.color) : "oculto");
            }
            partes.Add(pintura?.sprite?.name);
            partes.Add(animator?.state);
            Console.WriteLine("  " + string.Join(" ", partes.Where(parte => !string.IsNullOrEmpty(parte))));
        }
    }

    /// <summary>
    /// Colours must match exactly, alpha included, so any other value, such as (1, 0.5, 0), prints
    /// as "blanco".
    /// </summary>
    static string NombreColor(Color color)
    {
        return color == Color.red ? "rojo" : color == Color.blue ? "azul" : color == Color.yellow ? "amarillo" : "blanco";
    }

    // Lo que toda escena trae: el jugador, la margarita, la flecha con sus pistas, la puerta y la transición.
    static void Base(float margaritaX, float puertaX, float pistasY = -6)
    {
        // The spawn point is a bare object at the origin, where the player is also placed.
        var spawnPoint = new GameObject("spawnPoint");
        jugador = Crear<Jugador>(0, 0);
        jugador.gameObject.tag = "Player";
        jugador.spawnPoint = spawnPoint;
        jugador.velocidadMovimiento = 5;
        Crear<Margarita>(margaritaX, 0);
        // pistasY is the row of the four swaps, and the arrow goes two units below it. The default
        // -6 keeps them off the player's row at y 0, while Nivel2 passes 0 and puts the swaps on
        // that row at x 2 to 6.5.
        Crear<Flecha>(0, pistasY - 2);
        Crear<SwapW>(2, pistasY);
        Crear<SwapA>(3.5f, pistasY);
        Crear<SwapS>(5, pistasY);
        Crear<SwapD>(6.5f, pistasY);
        Crear<Puerta>(puertaX, 0);
        // Transitions shares (0, 10) with the level managers, away from the play row. Objects
        // placed at one point touch each other from the first frame.
        Crear<Transitions>(0, 10);
    }

    /// <summary>
    /// Every object gets a Collider2D of radius 0.5 before its script, so any two objects less than
    /// 1 unit apart receive OnTriggerEnter2D. The object is named after the script type, and that
    /// name is what Mostrar prints.
    /// </summary>
    static T Crear<T>(float x, float y) where T : MonoBehaviour
    {
        var objeto = new GameObject(typeof(T).Name);
        objeto.transform.position = new Vector2(x, y);
        objeto.AddComponent<Collider2D>();
        var script = objeto.AddComponent<T>();
        creados.Add(script);
        return script;
    }

    // Como el editor: las piezas del motor se toman del mismo objeto, los scripts de la escena.
    static void Cablear()
    {
        // Only public fields are seen, and only null ones are filled. Value-type fields box to
        // non-null values and are never touched, and Transform fields keep whatever the builder
        // set. A Sprite field gets a new Sprite named after the field, a script-typed field gets
        // the first created script of that type or null, and any other component field gets a
        // component of the script's own object.
        foreach (var script in creados)
        {
            foreach (var campo in script.GetType().GetFields())
            {
                var tipo = campo.FieldType;
                if (campo.GetValue(script) != null || tipo == typeof(Transform))
                {
                    continue;
                }
                if (tipo == typeof(Sprite))
                {
                    campo.SetValue(script, new Sprite { name = campo.Name });
                }
                else if (typeof(MonoBehaviour).IsAssignableFrom(tipo))
                {
                    // With two enemies in a scene, every Enemigo field would receive the first
                    // one, so Nivel7 and Nivel8 set their enemy fields themselves.
                    campo.SetValue(script, creados.FirstOrDefault(tipo.IsInstanceOfType));
                }
                else if (typeof(Component).IsAssignableFrom(tipo))
                {
                    // An existing component is reused, such as the renderer from Bola or the
                    // animator from Cambiador. Otherwise a new one is added with its defaults,
                    // such as a Rigidbody2D at zero velocity.
                    campo.SetValue(script, script.GetComponent(tipo) ?? script.gameObject.AddComponent(tipo));
                }
            }
        }
    }

    static void Bola<T>(float x, float y, Color color) where T : MonoBehaviour
    {
        // The renderer exists before Cablear runs, so a renderer field on the ball's script
        // receives this one, colour included.
        Crear<T>(x, y).gameObject.AddComponent<SpriteRenderer>().color = color;
    }

    static void Cambiador<T>(float x, string color) where T : MonoBehaviour
    {
        // The states cycle azul, color, azul and so on. Animator.Advance moves on once a state's
        // time reaches 1, which takes about 50 frames of 0.02 s.
        var animator = Crear<T>(x, 0).gameObject.AddComponent<Animator>();
        animator.Play("azul");
        animator.next["azul"] = color;
        animator.next[color] = "azul";
    }

    static void Barrera<T>(float x, string tag) where T : MonoBehaviour
    {
        // CompareTag on this object returns true only for this tag.
        Crear<T>(x, 0).gameObject.tag = tag;
    }

    static Enemigo NuevoEnemigo(float x, float y, float close)
    {
        // Each enemy gets its own spawn object at its start point. objetivo, spawnPoint and Enemy
        // are non-null before Cablear runs, so Cablear leaves them as set here.
        var enemigo = Crear<Enemigo>(x, y);
        enemigo.objetivo = jugador.transform;
        enemigo.spawnPoint = new GameObject("spawnPoint").transform;
        enemigo.spawnPoint.position = new Vector2(x, y);
        enemigo.Enemy = enemigo.gameObject;
        enemigo.velocidadMovimiento = 3;
        enemigo.close = close;
        return enemigo;
    }

    static void Nivel1()
    {
        // The margarita is at x 3 and the door at x 6, both on the player's row.
        Base(3, 6);
        Crear<ManagerLevel1>(0, 10);
    }

    static void Nivel2()
    {
        // The swaps sit on the player's row at x 2 to 6.5, before the margarita at 8 and the door
        // at 10.
        Base(8, 10, 0);
        Crear<Level2Manager>(0, 10);
    }

    static void Nivel3()
    {
        Base(2, 16);
        // Barriers stand on the row at x 4, 8 and 12, and each ball sits 2 units below the row,
        // between or past them.
        Barrera<Rojo>(4, "Rojo");
        Barrera<Azul>(8, "Azul");
        Barrera<Amarillo>(12, "Amarillo");
        Bola<bolaAzul>(6, -2, Color.blue);
        Bola<bolaAmarilla>(10, -2, Color.yellow);
        Bola<bolaRoja>(14, -2, Color.red);
    }

    static void Nivel4()
    {
        Base(2, 10);
        Bola<bolaAzul>(4, -2, Color.blue);
        Cambiador<CambiadorAzulRojo>(7, "rojo");
        Crear<Level4>(0, 10);
    }

    static void Nivel5()
    {
        Base(2, 5);
        Barrera<Azul>(7, "Azul");
        Barrera<Rojo>(9, "Rojo");
        NuevoEnemigo(11, 0, 8);
        Crear<Level5>(0, 10);
    }

    static void Nivel6()
    {
        Base(2, 10);
        Bola<bolaAzul>(4, 0, Color.blue);
        Bola<bolaAmarilla>(5.5f, -2, Color.yellow);
        Cambiador<CambiadorAzulAmarillo>(7, "amarillo");
    }

    static void Nivel7()
    {
        Base(2, 6);
        var enemigo1 = NuevoEnemigo(8, 3, 4);
        var enemigo2 = NuevoEnemigo(8, -3, 4);
        var nivel = Crear<Level7>(0, 10);
        // Set directly, because Cablear would give both fields the first enemy.
        nivel.enemigo1 = enemigo1;
        nivel.enemigo2 = enemigo2;
    }

    static void Nivel8()
    {
        Base(2, 6);
        var enemigos = new[] { NuevoEnemigo(8, 3, 4), NuevoEnemigo(8, -3, 4), NuevoEnemigo(11, 3, 4), NuevoEnemigo(11, -3, 4) };
        var nivel = Crear<Level8>(0, 10);
        // Set directly for the same reason as in Nivel7: Cablear would give all four fields the
        // first enemy.
        nivel.enemigorojo1 = enemigos[0];
        nivel.enemigorojo2 = enemigos[1];
        nivel.enemigoazul1 = enemigos[2];
        nivel.enemigoazul2 = enemigos[3];
    }

    static void Nivel9()
    {
        Base(2, 8);
        Bola<bolaRoja>(3, -2, Color.red);
        Bola<bolaBlanca>(5, 0, Color.white);
        Crear<Level9>(0, 10);
    }
}
