// The start: does the engine's part for the game's scripts, and no more. It builds the scenes
// (Escenas), loads "intro", then runs one command a line from standard input until its end or the
// quit: wait S, click X Y, tap X Y, key Escape, screen. X and Y are screen pixels from the bottom
// left. Arguments: [platform] [WIDTHxHEIGHT] [score server URL] [PlayerPrefs file].
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Programa
{
    public static void Main(string[] args)
    {
        // Without arguments the platform is LinuxPlayer. A name that is not a RuntimePlatform
        // member makes Enum.Parse throw.
        Application.platform = args.Length > 0 ? Enum.Parse<RuntimePlatform>(args[0]) : RuntimePlatform.LinuxPlayer;
        if (args.Length > 1)
        {
            // "800x480" gives a width of 800 and a height of 480; a size without an x fails at
            // tamano[1].
            string[] tamano = args[1].Split('x');
            Screen.width = int.Parse(tamano[0]);
            Screen.height = int.Parse(tamano[1]);
        }
        Escenas.url = args.Length > 2 ? args[2] : null;
        if (args.Length > 3)
        {
            // PlayerPrefs is stored in this file, so saved records such as controlpuntuacion's
            // best scores carry over between runs that use the same file.
            PlayerPrefs.path = args[3];
        }
        Escenas.Registrar();
        Player.Load("intro");
        // The loop ends at end of input or as soon as a frame sets Application.quit. Each
        // command's output is written before the next line is read.
        for (string linea; !Application.quit && (linea = Console.ReadLine()) != null;)
        {
            Console.Write(Comando(linea));
        }
        if (Application.quit)
        {
            Console.WriteLine("== quit");
        }
    }

    public static string Comando(string linea)
    {
        // Runs of spaces count as one separator. A blank line yields no parts, so FirstOrDefault
        // gives null and the line does nothing.
        string[] partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (partes.FirstOrDefault())
        {
            case null:
            // Lines whose first word starts with '#' are comments and are skipped.
            case string comentario when comentario.StartsWith('#'):
                break;
            case "wait":
                // Seconds become a frame count: if Time.deltaTime were 0.02, "wait 1" would step
                // 50 frames. The number is parsed with a '.' decimal point whatever the system
                // culture.
                for (int i = (int)Math.Round(float.Parse(partes[1], CultureInfo.InvariantCulture) / Time.deltaTime); i > 0; i--)
                {
                    Cuadro();
                }
                break;
            case "click":
                Input.mousePosition = Punto(partes);
                // A click spans two frames, one with the button down and one with it up, so
                // GetMouseButtonDown sees one press and GetMouseButtonUp sees one release.
                Input.mouseDown = true;
                Cuadro();
                Input.mouseDown = false;
                Input.mouseUp = true;
                Cuadro();
                Input.mouseUp = false;
                break;
            case "tap":
                Input.mousePosition = Punto(partes);
                // A tap adds one touch in a Began frame, then one in an Ended frame, clearing the
                // list after each. mousePosition is also set so scripts that read the mouse see
                // the same spot.
                foreach (TouchPhase fase in new[] { TouchPhase.Began, TouchPhase.Ended })
                {
                    Input.touches.Add(new Touch { position = Input.mousePosition, phase = fase });
                    Cuadro();
                    Input.touches.Clear();
                }
                break;
            case "key":
                // The key is held for a single frame, and its name must be a KeyCode member, as in
                // "key Escape".
                Input.held.Add(Enum.Parse<KeyCode>(partes[1]));
                Cuadro();
                Input.held.Clear();
                break;
            case "screen":
                // Only "screen" and unknown commands return text; every other command returns an
                // empty string.
                return Pantalla();
            default:
                return "unknown command: " + linea + "\n";
        }
        return string.Empty;
    }

    static void Cuadro()
    {
        // Once a frame has quit, further frames are skipped, so the rest of a "wait" does nothing.
        if (!Application.quit)
        {
            Player.Step();
        }
    }

    /// <summary>
    /// X and Y are screen pixels from the bottom left, and z is left at 0.
    /// </summary>
    static Vector3 Punto(string[] partes) => new Vector3(float.Parse(partes[1], CultureInfo.InvariantCulture), float.Parse(partes[2], CultureInfo.InvariantCulture), 0);

    // What a player sees: the GUITextures and GUITexts shown, the sprites on screen, what OnGUI drew.
    public static string Pantalla()
    {
        Camera camara = Camera.main;
        StringBuilder texto = new StringBuilder();
        texto.AppendLine($"-- screen at {Time.time:0.00} s, scene {Player.loadedLevel}, camera at {camara.transform.position}");
        foreach (GameObject objeto in Player.scene)
        {
            GUITexture boton = objeto.GetComponent<GUITexture>();
            if (boton != null && boton.enabled)
            {
                texto.AppendLine($"guitexture {objeto.name}: {boton.texture.name} at {boton.pixelInset}");
            }
            GUIText letra = objeto.GetComponent<GUIText>();
            if (letra != null && letra.enabled)
            {
                texto.AppendLine($"guitext {objeto.name}: \"{letra.text}\"");
            }
            Renderer sprite = objeto.GetComponent<Renderer>();
            Vector3 punto = camara.WorldToScreenPoint(objeto.transform.position);
            // A sprite is listed only if its renderer is enabled, it lies in front of the camera
            // (z > 0) and its projected point falls inside the screen rectangle.
            if (sprite != null && sprite.enabled && punto.z > 0 && new Rect(0, 0, Screen.width, Screen.height).Contains(punto))
            {
                Vector3 escala = objeto.transform.localScale;
                texto.AppendLine($"sprite {objeto.name}: {sprite.material.mainTexture.name} at ({punto.x:0}, {punto.y:0}), scale ({escala.x:0.00}, {escala.y:0.00})");
            }
        }
        string anterior = null;
        // GUI.drawn holds what OnGUI drew in the last frame. Consecutive identical lines are
        // printed once, but a line that comes back after a different one is printed again.
        foreach (string dibujo in GUI.drawn)
        {
            if (dibujo != anterior)
            {
                texto.AppendLine(anterior = dibujo);
            }
        }
        return texto.ToString();
    }
}
