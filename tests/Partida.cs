// Test helper: a fresh run of the game, as a new process of the start would have it, driven by the
// start's own commands, with the score server stand-in on a free port of 127.0.0.1.
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Partida
{
    public static ScoreServer servidor;
    static int puerto;
    public static StringWriter salida;

    public static void Nueva(RuntimePlatform plataforma = RuntimePlatform.LinuxPlayer, int ancho = 1080, int alto = 1920)
    {
        // What a new process starts with: the statics that outlive a game.
        touchintro.playAgain = touch.cantouch = rotar.rot = controlpuntuacion.subir = Application.quit = false;
        touchintro.modoJuego = vida.puntuacion = 0;
        vida.nivel = 1;
        rotar.objetivo = null;
        GUI.color = Color.white;
        Facebook.FB.Logout();
        if (servidor == null)
        {
            TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            servidor = new ScoreServer(puerto);
        }
        servidor.rows.Clear();
        System.Console.SetOut(salida = new StringWriter());
        Application.platform = plataforma;
        Screen.width = ancho;
        Screen.height = alto;
        PlayerPrefs.path = Path.GetTempFileName();
        Escenas.url = "http://127.0.0.1:" + puerto + "/mope/";
        Escenas.Registrar();
        Player.Load("intro");
    }

    public static void Hacer(params string[] comandos)
    {
        foreach (string comando in comandos)
        {
            Programa.Comando(comando);
        }
    }

    // From the opening screen, through the tutorial and the menu, to a game of the mode (1 Arcade,
    // 2 Survival) once its countdown is over, with clicks or, on a touch platform, taps.
    public static void Jugar(int modo, string toque = "click")
    {
        Hacer(toque + " 540 960", "wait 20", toque + " 270 120", "wait 0.5", toque + (modo == 1 ? " 270 120" : " 765 120"), "wait 5.5");
    }

    // The next light, as soon as the screen shows one.
    public static GameObject Luz()
    {
        for (int i = 0; i < 100 && !Programa.Pantalla().Contains("sprite luzAzul(Clone)"); i++)
        {
            Hacer("wait 0.1");
        }
        return Objeto("luzAzul(Clone)");
    }

    public static GameObject Objeto(string nombre) => Player.scene.FirstOrDefault(g => g.name == nombre);

    // The screen point of an object, where a player taps it.
    public static string En(GameObject objeto)
    {
        Vector3 punto = Camera.main.WorldToScreenPoint(objeto.transform.position);
        return punto.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + punto.y.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
