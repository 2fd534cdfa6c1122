// The rules that the features rest on, with their branches and error paths.
using System.Linq;
using UnityEngine;
using Xunit;

public class Reglas
{
    /// <summary>
    /// The expected scale is 1.41 at the 1080 by 1920 ratio of 0.5625 and grows in step with width
    /// over height, so 600 by 1000 gives 0.6 * 1.41 / 0.5625, about 1.504, compared to three
    /// decimals.
    /// </summary>
    [Theory]
    [InlineData(1080, 1920, 1.41f)]
    [InlineData(600, 1000, 0.6f * 1.41f / 0.5625f)]
    [InlineData(1000, 1600, 0.625f * 1.41f / 0.5625f)]
    [InlineData(800, 1200, 2 / 3f * 1.41f / 0.5625f)]
    [InlineData(1920, 1080, 0.75f * 1.41f / 0.5625f)]
    public void FondosSegunProporcionDePantalla(int ancho, int alto, float escala)
    {
        Partida.Nueva(ancho: ancho, alto: alto);
        foreach (string escena in new[] { "juego", "gameover" })
        {
            Player.Load(escena);
            Partida.Hacer("wait 0.1");
            Assert.All(Player.scene.Where(g => g.name == "fondo"), g => Assert.Equal(escala, g.transform.localScale.x, 3));
        }
    }

    [Fact]
    public void NivelCada250PuntosYHabitacionPorNivel()
    {
        Partida.Nueva();
        Partida.Jugar(1);
        // Starting at 450, the first hit should move the game to level 2, and the second hit,
        // after the pause, should leave 550 points with the level unchanged.
        vida.puntuacion = 450;
        Partida.Hacer("click " + Partida.En(Partida.Luz()), "wait 1");
        Assert.Equal(2, vida.nivel);
        // A level change should start a 2.8 second wait with play stopped; the later "wait 4"
        // outlasts it before the next light.
        Assert.Equal(2.8f, controlador.espera, 3);
        Assert.False(controlador.jugar);
        Partida.Hacer("wait 4", "click " + Partida.En(Partida.Luz()), "wait 1");
        Assert.Equal(550, vida.puntuacion);
        Assert.Equal(2, vida.nivel);

        // In Arcade, the room comes from the level alone: 4 and 6 share the bathroom.
        foreach ((int nivel, string habitacion) in new[] { (3, "kitchen"), (4, "bathroom"), (6, "bathroom"), (7, "living room") })
        {
            vida.nivel = nivel;
            Partida.Hacer("wait 0.1");
            Assert.Contains("sprite fondo: " + habitacion, Programa.Pantalla());
        }

        // Survival should begin with a 1.5 second wait and show a different room for the same
        // level 7.
        Partida.Nueva();
        Partida.Jugar(2);
        Assert.Equal(1.5f, controlador.espera);
        vida.nivel = 7;
        Partida.Hacer("wait 0.1");
        Assert.Contains("sprite fondo: kitchen", Programa.Pantalla());
    }

    [Fact]
    public void BarraDeVidasPorCuenta()
    {
        Partida.Nueva();
        Partida.Jugar(1);
        // With 0 lives the art stays "lives 1" but the width, lives times 108, drops to 0.
        foreach ((int vidas, string arte) in new[] { (4, "lives 4"), (3, "lives 3"), (2, "lives 2"), (1, "lives 1"), (0, "lives 1") })
        {
            GUIVIDA.vidaguardada = vidas;
            Partida.Hacer("wait 0.1");
            Assert.Contains($"guitexture vida: {arte} at (x 324, y 154, w {vidas * 108}, h 134)", Programa.Pantalla());
        }
    }

    [Fact]
    public void RecordPorModo()
    {
        // Each case is mode, saved best, points and whether a record is expected; a tie of 100
        // with 100 is not a record.
        foreach ((int modo, int guardada, int puntos, bool record) in new[] { (1, 100, 150, true), (2, 0, 100, true), (2, 100, 100, false), (1, 300, 200, false) })
        {
            Partida.Nueva();
            if (guardada > 0)
            {
                PlayerPrefs.SetInt("puntuacion" + modo + "(IronMope)", guardada);
            }
            touchintro.modoJuego = modo;
            vida.puntuacion = puntos;
            Player.Load("gameover");
            Partida.Hacer("wait 0.1");
            Assert.Equal(record, controlpuntuacion.subir);
            Assert.Equal(record ? puntos : guardada, PlayerPrefs.GetInt("puntuacion" + modo + "(IronMope)"));
            // Only the played mode's key should ever be written.
            Assert.False(PlayerPrefs.HasKey("puntuacion" + (3 - modo) + "(IronMope)"));
            // The Facebook score should follow the points, record or not.
            Assert.Equal(puntos, ControlFacebook.puntuacion);
        }
    }

    [Fact]
    public void SalonDeLaFamaSinServidorNoMuestraNada()
    {
        Partida.Nueva();
        string servidor = Escenas.url;
        // Requests to this port are expected to fail, so the upload and the list get no answer.
        Escenas.url = "http://127.0.0.1:9/mope/";
        touchintro.modoJuego = 1;
        PlayerPrefs.SetInt("puntuacion1(IronMope)", 120);
        Player.Load("gameover");
        // A failed request should leave an empty label and write no exception to the console.
        Partida.Hacer("wait 1.5", "click 270 576");
        Assert.Contains("label \"\"\n", Programa.Pantalla());
        Assert.DoesNotContain("Exception", Partida.salida.ToString());
        Partida.Hacer("click 810 576");
        Assert.Contains("label \"120\"", Programa.Pantalla());

        // Once the server answers again, the Hall of Fame shows it.
        Partida.Objeto("subirpuntuacion").GetComponent<subirpuntuacion>().url = servidor;
        Partida.Hacer("click 270 576", "wait 0.1");
        // Nueva cleared the server's rows, so the list should hold only the placeholder "1 - ---".
        Assert.Contains("1 - ---", Programa.Pantalla());
    }
}
