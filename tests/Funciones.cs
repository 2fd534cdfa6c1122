// One test a feature of the game, played through the start's scenes and commands.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test drives the game only through Partida: Nueva starts a fresh run, optionally on another
/// platform or screen size, Partida.Hacer feeds it commands, and Jugar gets a game under way. The
/// commands are click, tap, key and wait, and a wait is added to the time already waited. The
/// checks read the text that Programa.Pantalla gives for the current frame, along with
/// Player.loadedLevel and static game fields such as vida.puntuacion and touchintro.modoJuego. They
/// also read Partida.servidor.rows, which stands for the score server, and Partida.salida, which
/// holds the printed output. Some tests go straight to the end screen with Player.Load("gameover")
/// after setting the mode and score it reads.
/// </summary>
public class Funciones
{
    [Fact]
    public void PantallaInicialCargaElJuego()
    {
        Partida.Nueva();
        Assert.Contains("guitexture pantalla: opening screen", Programa.Pantalla());
        Partida.Hacer("click 100 100");
        Assert.Equal("juego", Player.loadedLevel);
    }

    [Fact]
    public void SplashDosSegundosYFondosAjustados()
    {
        Partida.Nueva(ancho: 768, alto: 1024);
        // The splash is still fully opaque after 1.9 s and gone once 2.1 s have passed.
        Partida.Hacer("click 100 100", "wait 1.9");
        Assert.Contains("texture splash (x 0, y 0, w 768, h 1024) alpha 1.00", Programa.Pantalla());
        Partida.Hacer("wait 0.2");
        Assert.DoesNotContain("splash", Programa.Pantalla());
        // 0.75 is 768/1024 and 0.5625 is 1080/1920, the default Screen size, so each fondo is
        // expected at about 1.880 to three decimals.
        Assert.All(Player.scene.Where(g => g.name == "fondo"), g => Assert.Equal(0.75f * 1.41f / 0.5625f, g.transform.localScale.x, 3));
    }

    [Fact]
    public void TutorialYLuegoMenuSalvoJugadorQueVuelve()
    {
        Partida.Nueva();
        // Waits add up: instruccion1 shows by 3.3 s and instruccion2 by 3.5 s, instruccion4 by
        // 18.0 s, and the menu buttons by 18.3 s.
        Partida.Hacer("click 100 100", "wait 3.3");
        Assert.NotNull(Partida.Objeto("instruccion1"));
        Assert.Null(Partida.Objeto("instruccion2"));
        Partida.Hacer("wait 0.2");
        Assert.NotNull(Partida.Objeto("instruccion2"));
        Partida.Hacer("wait 14.5");
        Assert.NotNull(Partida.Objeto("instruccion4"));
        Assert.DoesNotContain("btnjugar", Programa.Pantalla());
        Partida.Hacer("wait 0.3");
        // On the 1080-wide screen 135 is 1080/8 and 270 is 1080/4, so btnjugar's centre is (270,
        // 120), the point the next test clicks.
        Assert.Contains("guitexture btnjugar: play at (x 135, y 0, w 270, h 240)", Programa.Pantalla());
        Assert.Contains("guitexture btnsalir: exit at (x 630, y 0, w 270, h 240)", Programa.Pantalla());

        Partida.Nueva();
        // A stored score makes a returning player skip the tutorial, so the menu shows after 0.1
        // s.
        PlayerPrefs.SetInt("puntuacion1(IronMope)", 100);
        Partida.Hacer("click 100 100", "wait 0.1");
        Assert.Contains("guitexture btnjugar: play", Programa.Pantalla());
    }

    [Fact]
    public void MenuPrincipalEmpiezaPartidaYSaleEnMovil()
    {
        Partida.Nueva();
        Partida.Hacer("click 540 960", "wait 20", "click 270 120");
        string menu = Programa.Pantalla();
        Assert.Contains("guitexture arcade", menu);
        Assert.Contains("guitexture survival", menu);
        Assert.DoesNotContain("btnjugar", menu);
        // The same point clicked again, now on the mode screen, starts a game.
        Partida.Hacer("click 270 120", "wait 0.5");
        string juego = Programa.Pantalla();
        Assert.Contains("camera at (0.00, 0.00, 0.00)", juego);
        Assert.Contains("texture fade", juego);
        Assert.Contains("guitexture vida: lives 4", juego);
        Assert.Contains("guitexture sonido: sound on", juego);
        Assert.Contains("sprite controlmocho: mop at (540, 217)", juego);
        Partida.Hacer("wait 2");
        Assert.Contains("label \"2\"", Programa.Pantalla());
        Partida.Hacer("wait 3");
        Assert.Contains("label \"LVL: 1\"", Programa.Pantalla());

        Partida.Nueva(RuntimePlatform.Android);
        // 765 is 630 + 135, the centre of btnsalir.
        Partida.Hacer("tap 540 960", "wait 20", "tap 765 120");
        Assert.True(Application.quit);
        // Script exceptions are printed and the frame goes on, so this check is what makes such an
        // error fail the test.
        Assert.DoesNotContain("Exception", Partida.salida.ToString());
    }

    [Fact]
    public void TocarLuzLaBarreYTocarSueloDejaFallo()
    {
        Partida.Nueva();
        Partida.Jugar(1);
        GameObject escoba = Partida.Objeto("controlescoba");
        Vector3 reposo = escoba.transform.position;
        GameObject luz = Partida.Luz();
        Partida.Hacer("click " + Partida.En(luz));
        Assert.True(rotar.rot);
        Assert.True(escoba.GetComponent<AudioSource>().isPlaying);
        Partida.Hacer("wait 1");
        // luz is destroyed, not null, so only the engine's == shows it as gone; Assert.Null would
        // fail here.
        Assert.True(luz == null);
        Assert.Equal(50, vida.puntuacion);
        Assert.Equal(reposo, escoba.transform.position);
        Assert.False(escoba.GetComponent<AudioSource>().isPlaying);

        // A click where no light is leaves a miss mark, named with the "(Clone)" that Instantiate
        // adds.
        Partida.Hacer("click 900 400");
        Assert.Contains("sprite fallo(Clone): miss mark at (900, 400)", Programa.Pantalla());

        // Together with the first, these make five cleaned lights, which moves the game to level
        // 2.
        for (int i = 0; i < 4; i++)
        {
            Partida.Hacer("click " + Partida.En(Partida.Luz()), "wait 1");
        }
        Assert.Equal(2, vida.nivel);
        Assert.Contains("label \"3\"", Programa.Pantalla());
        Partida.Hacer("wait 4");
        Assert.Contains("label \"LVL: 2\"", Programa.Pantalla());

        // On a phone, frames with no finger on the screen come between the taps.
        Partida.Nueva(RuntimePlatform.Android);
        // "tap" as an extra argument to Jugar plays the opening on a phone.
        Partida.Jugar(1, "tap");
        Partida.Hacer("tap " + Partida.En(Partida.Luz()), "wait 1");
        Assert.Equal(50, vida.puntuacion);
        Assert.DoesNotContain("Exception", Partida.salida.ToString());
    }

    [Fact]
    public void LucesSinLimpiarQuitanVidasHastaElFin()
    {
        Partida.Nueva();
        Partida.Jugar(1);
        GameObject luz = Partida.Luz();
        // A light that is not cleaned still stands at 5.9 s but is gone by 6.1 s, taking one of
        // the four lives.
        Partida.Hacer("wait 5.9");
        Assert.False(luz == null);
        Partida.Hacer("wait 0.2");
        Assert.True(luz == null);
        // The rectangle's 324 is 1080 × 0.3, both as x and as width.
        Assert.Contains("guitexture vida: lives 3 at (x 324, y 154, w 324, h 134)", Programa.Pantalla());
        Partida.Hacer("wait 9");
        Assert.Equal("gameover", Player.loadedLevel);
    }

    [Fact]
    public void BotonSonidoSilenciaYCambiaArte()
    {
        Partida.Nueva();
        Partida.Jugar(1);
        AudioSource[] fuentes = Partida.Objeto("sonido").GetComponent<GUISonido>().soundArray;
        // (140, 220) hits the sound button; each press flips enabled on every AudioSource in
        // soundArray.
        Partida.Hacer("click 140 220");
        Assert.Contains("guitexture sonido: sound off", Programa.Pantalla());
        Assert.All(fuentes, f => Assert.False(f.enabled));
        Partida.Hacer("click 140 220");
        Assert.Contains("guitexture sonido: sound on", Programa.Pantalla());
        Assert.All(fuentes, f => Assert.True(f.enabled));
    }

    [Fact]
    public void FinConRecordPideNombreYLoEnvia()
    {
        Partida.Nueva();
        touchintro.modoJuego = 1;
        vida.puntuacion = 300;
        Player.Load("gameover");
        Partida.Hacer("wait 0.3");
        // The uploader either does not exist yet at 0.3 s or is still disabled.
        Assert.True(Partida.Objeto("subirpuntuacion") == null || !Partida.Objeto("subirpuntuacion").GetComponent<subirpuntuacion>().enabled);
        Partida.Hacer("wait 1");
        Assert.Contains("guitexture enviar: submit", Programa.Pantalla());
        Partida.Hacer("click 540 380", "wait 0.1");
        // The row is name, score and the mode as text, "1" for arcade.
        Assert.Contains(("AAA", 300, "1"), Partida.servidor.rows);
        Assert.Contains("label \"1 - AAA / 2 - --- / 3 - --- / 4 - --- / 5 - --- /  /  / Your max\"", Programa.Pantalla());

        // Without a score set, the end screen shows no submit button, only the records.
        Partida.Nueva();
        touchintro.modoJuego = 1;
        Player.Load("gameover");
        Partida.Hacer("wait 1.5");
        Assert.DoesNotContain("enviar", Programa.Pantalla());
        Assert.Contains("Your max", Programa.Pantalla());

        Partida.Nueva(RuntimePlatform.Android);
        touchintro.modoJuego = 1;
        vida.puntuacion = 300;
        Player.Load("gameover");
        Partida.Hacer("wait 1.3", "tap 540 380", "wait 0.1");
        Assert.Contains(("AAA", 300, "1"), Partida.servidor.rows);
        Assert.DoesNotContain("Exception", Partida.salida.ToString());
    }

    [Fact]
    public void SalonDeLaFamaYMisRecords()
    {
        Partida.Nueva();
        // Six survival rows; only the top five show, by score from high to low, so ANA with 100
        // drops out, and ZOE's arcade 900 is left out in mode 2.
        foreach ((string, int) fila in new[] { ("ANA", 100), ("BEA", 700), ("CAR", 300), ("DAN", 500), ("EVA", 200), ("FER", 400) })
        {
            Partida.servidor.rows.Add((fila.Item1, fila.Item2, "2"));
        }
        Partida.servidor.rows.Add(("ZOE", 900, "1"));
        PlayerPrefs.SetInt("puntuacion1(IronMope)", 120);
        PlayerPrefs.SetInt("puntuacion2(IronMope)", 80);
        touchintro.modoJuego = 2;
        Player.Load("gameover");
        Partida.Hacer("wait 1.5");
        string salon = Programa.Pantalla();
        Assert.Contains("label \"1 - BEA / 2 - DAN / 3 - FER / 4 - CAR / 5 - EVA /  /  / Your max\"", salon);
        // "Your max" shows 80, the stored survival score, since modoJuego is 2.
        Assert.Contains("label \"700 / 500 / 400 / 300 / 200 /  /  / 80\"", salon);
        // (810, 576) shows the player's own records, and (270, 576) goes back to the hall of fame.
        Partida.Hacer("click 810 576");
        string mios = Programa.Pantalla();
        Assert.Contains("label \"Arcade\"\nlabel \"Survival\"\nlabel \"120\"\nlabel \"80\"", mios);
        Partida.Hacer("click 270 576", "wait 0.1");
        Assert.Contains("5 - EVA", Programa.Pantalla());
    }

    [Fact]
    public void JugarOtraVezSinTutorialNiSplashConAnuncio()
    {
        Partida.Nueva(RuntimePlatform.Android);
        touchintro.modoJuego = 1;
        Player.Load("gameover");
        Partida.Hacer("wait 1.5", "tap 540 288");
        string modos = Programa.Pantalla();
        Assert.DoesNotContain("playagain", modos);
        // The survival rectangle's centre is (648 + 162, 192 + 96) = (810, 288), the point tapped
        // next.
        Assert.Contains("guitexture survival: survival at (x 648, y 192, w 324, h 192)", modos);
        Partida.Hacer("tap 810 288", "wait 0.1");
        string juego = Programa.Pantalla();
        Assert.Equal("juego", Player.loadedLevel);
        Assert.Contains("camera at (0.00, 0.00, 0.00)", juego);
        Assert.DoesNotContain("splash", juego);
        Assert.DoesNotContain("tutorial", juego);
        Assert.Equal(2, touchintro.modoJuego);
        Assert.Contains("[ad] a banner would show here", Partida.salida.ToString());
        Assert.DoesNotContain("Exception", Partida.salida.ToString());
    }

    [Fact]
    public void CompartirEnFacebookConLaUltimaPuntuacion()
    {
        // Both stored bests are 1000, yet the shared text uses the last score, 450.
        Partida.Nueva();
        PlayerPrefs.SetInt("puntuacion1(IronMope)", 1000);
        PlayerPrefs.SetInt("puntuacion2(IronMope)", 1000);
        touchintro.modoJuego = 2;
        vida.puntuacion = 450;
        Player.Load("gameover");
        Partida.Hacer("wait 1.5", "click 540 1459");
        string salida = Partida.salida.ToString();
        Assert.Contains("PRITENIA-FB Login Success!", salida);
        Assert.Contains("[facebook] feed post: I got the right spot | I got 450 points playing Survival mode", salida);

        touchintro.modoJuego = 1;
        Player.Load("gameover");
        Partida.Hacer("wait 1.5", "click 540 1459");
        Assert.Contains("I got 450 points playing Arcade mode", Partida.salida.ToString());

        // A tap is one share, though the engine also simulates a mouse press from it.
        Partida.Nueva(RuntimePlatform.Android);
        Player.Load("gameover");
        Partida.Hacer("wait 1.5", "tap 540 1459");
        // Exactly one post, though a tap also counts as a mouse press.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(Partida.salida.ToString(), "feed post"));
    }

    [Fact]
    public void EscapeSaleDelJuego()
    {
        Partida.Nueva();
        Partida.Hacer("click 100 100", "key Escape");
        Assert.True(Application.quit);
    }
}
