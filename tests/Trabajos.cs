/*
 * Plays the example levels through Niveles and checks what the game's scripts did by reading
 * components straight from Engine.objects. Each test loads its level with Cargar first, because
 * the engine's objects and scenes are static and carry over, and then holds keys for counted
 * frames with Jugar. Frame counts rest on 0.02 s per frame and a player speed of 5, so each frame
 * with a key held moves about 0.1 units. Two objects touch within 1 unit, the sum of their 0.5
 * radii.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Un test por trabajo de JOBS.md, por los niveles del ejemplo. El motor es estático: una sola clase, en serie.
public class Trabajos
{
    /// <summary>
    /// Takes only each object's first component of type T, in Engine.objects order.
    /// </summary>
    static List<T> Todos<T>() where T : Component
    {
        return Engine.objects.Select(o => o.GetComponent<T>()).Where(c => c != null).ToList();
    }

    /// <summary>
    /// First throws when no object has the component, which fails the test.
    /// </summary>
    static T Uno<T>() where T : Component
    {
        return Todos<T>().First();
    }

    /// <summary>
    /// Throws NullReferenceException if that object has no Animator.
    /// </summary>
    static string Estado<T>() where T : Component
    {
        return Uno<T>().GetComponent<Animator>().state;
    }

    // Camina hasta el cambiador, espera a que muestre ese color y entra; devuelve dónde quedó el jugador.
    static float Cruzar<T>(string estado) where T : Component
    {
        // 50 frames of "d" bring the player about 5 units toward the changer at x 7. The wait
        // lasts at most 150 frames, and the final 15 frames of "d" (1.5 units) run even if the
        // state never appeared.
        Niveles.Jugar("d", 50);
        for (int i = 0; i < 150 && Estado<T>() != estado; i++)
        {
            Niveles.Jugar("", 1);
        }
        Niveles.Jugar("d", 15);
        return Uno<Jugador>().transform.position.x;
    }

    [Fact]
    public void Moverse()
    {
        // At 5 units a second and 0.02 s a frame, 10 frames of "d" move 1 unit; the range 0.5 to
        // 1.5 allows half a unit either way.
        Niveles.Cargar(1);
        var jugador = Uno<Jugador>();
        Niveles.Jugar("d", 10);
        Assert.Equal(new Vector2(5, 0), jugador.rb.velocity);
        Assert.InRange(jugador.transform.position.x, 0.5f, 1.5f);
        Assert.Equal(1, jugador.animator.GetFloat("Horizontal"));
        Assert.Equal(1, jugador.animator.GetFloat("Speed"));
        Niveles.Jugar("s", 10);
        Assert.Equal(-1, jugador.animator.GetFloat("Vertical"));
        Assert.True(jugador.transform.position.y < -0.5f);
    }

    [Fact]
    public void TomarColor()
    {
        // In level 3, each 20 frames of "s" or "w" move 2 units between the row and the balls at y
        // -2, and each 40 frames of "d" move 4 units, from the ball at x 6 to the one at 10 and
        // then 14.
        Niveles.Cargar(3);
        var jugador = Uno<Jugador>();
        Niveles.Jugar("d", 60);
        Niveles.Jugar("s", 20);
        Assert.Equal(Color.blue, jugador.renderer.color);
        Assert.True(jugador.azul && !jugador.rojo);
        Niveles.Jugar("w", 20);
        Niveles.Jugar("d", 40);
        Niveles.Jugar("s", 20);
        Assert.Equal(Color.yellow, jugador.renderer.color);
        Assert.True(jugador.amarillo && !jugador.azul);
        Niveles.Jugar("w", 20);
        Niveles.Jugar("d", 40);
        Niveles.Jugar("s", 20);
        Assert.Equal(Color.red, jugador.renderer.color);
        Assert.True(jugador.rojo && !jugador.amarillo);
        // In level 9, 30 frames reach the red ball's x of 3; after the player comes back up, 20
        // more frames reach the white ball at (5, 0).
        Niveles.Cargar(9);
        jugador = Uno<Jugador>();
        Niveles.Jugar("d", 30);
        Niveles.Jugar("s", 20);
        Assert.Equal(Color.red, jugador.renderer.color);
        Niveles.Jugar("w", 20);
        Niveles.Jugar("d", 20);
        Assert.Equal(Color.white, jugador.renderer.color);
    }

    [Fact]
    public void Cambiadores()
    {
        Niveles.Cargar(3);
        var jugador = Uno<Jugador>();
        Niveles.Jugar("d", 60);
        Assert.True(jugador.transform.position.x > 5);
        Assert.Equal("puerta_transition", Estado<Puerta>());
        // From about x 6, 15 more frames bring the player near x 7.5, within 1 unit of the Azul
        // barrier at 8.
        Niveles.Jugar("d", 15);
        Assert.True(jugador.iDied && jugador.rojo);
        Assert.True(jugador.transform.position.x < 1);
        Assert.Equal(Color.red, jugador.renderer.color);
        Assert.True(Uno<Margarita>().spriterenderer.enabled && !Uno<Margarita>().agarrado);
        Assert.Equal("puerta_idle", Estado<Puerta>());
        // The detour goes up to y 3, 16 units right and back down, passing above the margarita at
        // (2, 0) and the barriers. Build index 2 is still level 3.
        Niveles.Jugar("w", 30);
        Niveles.Jugar("d", 160);
        Niveles.Jugar("s", 30);
        Niveles.Jugar("", 60);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void CambiadoresQueAlternan()
    {
        Niveles.Cargar(4);
        // The changer is at x 7 in both levels. In level 4, crossing while it shows azul is
        // expected to end below x 1 and crossing while it shows rojo to end past x 6. In level 6,
        // amarillo is expected to end below x 1 and azul past x 6.
        Assert.True(Cruzar<CambiadorAzulRojo>("azul") < 1);
        Assert.True(Cruzar<CambiadorAzulRojo>("rojo") > 6);
        Niveles.Cargar(6);
        Assert.True(Cruzar<CambiadorAzulAmarillo>("amarillo") < 1);
        Assert.True(Cruzar<CambiadorAzulAmarillo>("azul") > 6);
    }

    [Fact]
    public void MargaritaYPuerta()
    {
        Niveles.Cargar(1);
        // In level 1, 30 frames take the player to about x 3, onto the margarita, and 25 more to
        // about 5.5, within 1 unit of the door at 6. Build index 1 after the wait is level 2.
        Niveles.Jugar("d", 30);
        Assert.True(Uno<Margarita>().agarrado);
        Assert.False(Uno<Margarita>().spriterenderer.enabled);
        Assert.Equal("puerta_transition", Estado<Puerta>());
        Niveles.Jugar("d", 25);
        Assert.True(Uno<Puerta>().salio);
        Assert.Equal("transicion_end", Estado<Transitions>());
        Niveles.Jugar("", 55);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Flecha()
    {
        Niveles.Cargar(2);
        // 65 frames reach about x 6.5, over the swaps at 2 to 6.5 but 1.5 units short of the
        // margarita at 8; 10 more frames close that gap.
        Niveles.Jugar("d", 65);
        Assert.Equal("activado", Uno<SwapW>().renderer.sprite.name);
        Assert.Equal("activado", Uno<SwapA>().renderer.sprite.name);
        Assert.Equal("activado", Uno<SwapS>().renderer.sprite.name);
        Assert.Equal("activado", Uno<SwapD>().renderer.sprite.name);
        Assert.True(Uno<Flecha>().on);
        Assert.Equal("activado", Uno<Flecha>().renderer.sprite.name);
        Assert.False(Uno<Margarita>().agarrado);
        Assert.Equal("puerta_transition", Estado<Puerta>());
        Niveles.Jugar("d", 10);
        Assert.True(Uno<Margarita>().agarrado);
        Assert.Equal("puerta_transition", Estado<Puerta>());
    }

    [Fact]
    public void Enemigos()
    {
        Niveles.Cargar(5);
        var enemigo = Uno<Enemigo>();
        Assert.Equal("enemy_idle", enemigo.animator.state);
        // 35 frames put the player near x 3.5, which is 7.5 from the enemy at x 11 and below the 8
        // passed as close.
        Niveles.Jugar("d", 35);
        Assert.Equal("enemy_walk", enemigo.animator.state);
        Niveles.Jugar("", 30);
        Assert.Contains(enemigo.gameObject, Engine.objects);
        Assert.True(enemigo.transform.position.x < 9.5f);
        Niveles.Jugar("", 40);
        Assert.DoesNotContain(enemigo.gameObject, Engine.objects);
        // The player steps down to y -2, moves 3.5 units right and comes back up. Then exactly one
        // Enemigo is expected, back at its start x of 11.
        Niveles.Jugar("s", 20);
        Niveles.Jugar("d", 35);
        Niveles.Jugar("w", 20);
        var vuelto = Assert.Single(Todos<Enemigo>());
        Assert.Equal(11, vuelto.transform.position.x);
        Assert.Equal(Color.red, vuelto.renderer.color);
        Niveles.Cargar(7);
        var jugador = Uno<Jugador>();
        // In level 7 the player climbs to y 3 and then moves right along the row of the upper
        // enemy at (8, 3).
        Niveles.Jugar("w", 30);
        Niveles.Jugar("d", 80);
        Assert.True(jugador.iDied && jugador.rojo);
    }

    [Fact]
    public void ManagersDeNivel()
    {
        // Each check follows only the single frame that Cargar runs, so the colours must already
        // be set by then.
        Niveles.Cargar(5);
        Assert.Equal(Color.red, Uno<Enemigo>().renderer.color);
        Niveles.Cargar(7);
        Assert.Equal(2, Todos<Enemigo>().Count(e => e.azul && e.renderer.color == Color.blue));
        Assert.True(Uno<Jugador>().azul);
        Assert.Equal(Color.blue, Uno<Jugador>().renderer.color);
        Niveles.Cargar(8);
        Assert.Equal(4, Todos<Enemigo>().Count(e => e.azul && e.renderer.color == Color.blue));
        Niveles.Cargar(9);
        Assert.True(Uno<Jugador>().blanco);
        Assert.Equal(Color.white, Uno<Jugador>().renderer.color);
    }
}
