// The start: the game's three scenes, built in code as the Unity scenes would hold them, with blank
// placeholder art named after what it shows. No game rule lives here: the scripts in src/ do it.
using UnityEngine;

public static class Escenas
{
    // The score server for subirpuntuacion; null keeps the address that the script holds.
    public static string url;

    // Depth of the broom and of the lights, as rotar places the broom.
    const float profundidad = 11.82083f;

    // The broom's stick, from its base to the mop head. Lights go where its sweep meets them: at
    // least 2 units above the resting mop head, and at most 3 units to either side.
    const float palo = 7f;

    /// <summary>
    /// Each builder is registered under the scene name that the game scripts load, such as
    /// "gameover" in controlador, so this must run before Programa calls Player.Load("intro").
    /// </summary>
    public static void Registrar()
    {
        Player.Register("intro", Intro);
        Player.Register("juego", Juego);
        Player.Register("gameover", GameOver);
    }

    /// <summary>
    /// The texture carries only its name, and Programa.Pantalla prints that name, so the name
    /// passed here is what the screen dump shows for the sprite or button.
    /// </summary>
    static Texture Arte(string nombre) => new Texture2D { name = nombre };

    static GameObject Objeto(string nombre, Transform padre = null)
    {
        GameObject objeto = new GameObject(nombre);
        // A null parent leaves the object at the scene root, so its localPosition is also its
        // world position.
        objeto.transform.parent = padre;
        return objeto;
    }

    static GameObject Camara(float x)
    {
        GameObject camara = Objeto("Main Camera");
        camara.tag = "MainCamera";
        // The intro and game-over cameras sit at x 0, while the game scene's camera starts at x
        // 10, facing the menu background and the tutorial panels, which are placed at x 10.
        camara.transform.position = new Vector3(x, 0, 0);
        camara.AddComponent<Camera>();
        return camara;
    }

    static GameObject Sprite(GameObject objeto, string arte, Vector3 posicion)
    {
        objeto.transform.localPosition = posicion;
        objeto.AddComponent<SpriteRenderer>().material.mainTexture = Arte(arte);
        return objeto;
    }

    static GameObject Fondo(float x, string arte)
    {
        // The background sits at z 20, behind the tutorial panels and the game-over title at z 15
        // and behind the broom and lights at depth 11.82083.
        GameObject fondo = Sprite(Objeto("fondo"), arte, new Vector3(x, 0, 20));
        fondo.transform.localScale = new Vector3(1.41f, 1, 1);
        return fondo;
    }

    static GUITexture Boton(string nombre, string arte, Transform padre = null)
    {
        GUITexture boton = Objeto(nombre, padre).AddComponent<GUITexture>();
        boton.texture = Arte(arte);
        return boton;
    }

    static void Intro()
    {
        GameObject camara = Camara(0);
        // The screen button and ControlIntro share the camera object, and BotonPantalla calls
        // CargaPantalla on the ControlIntro it is handed here.
        camara.AddComponent<BotonPantalla>().control = camara.AddComponent<ControlIntro>();
        // A full-screen pixelInset makes the opening image cover every pixel, so a press anywhere
        // falls inside it.
        Boton("pantalla", "opening screen").pixelInset = new Rect(0, 0, Screen.width, Screen.height);
    }

    static void Juego()
    {
        GameObject camara = Camara(10);
        AudioSource musica = camara.AddComponent<AudioSource>();
        // This source is one of the two that the sound button toggles through soundArray below.
        musica.Play();
        camara.AddComponent<ControlFacebook>();
        camaraAspectratio aspecto = camara.AddComponent<camaraAspectratio>();
        aspecto.fondo = Fondo(0, "kitchen");
        aspecto.fondo2 = Fondo(10, "menu background");
        aspecto.texturaLanviRia = Arte("splash");
        cambiarfondo habitacion = aspecto.fondo.AddComponent<cambiarfondo>();
        // The kitchen entry is the same texture object the background renders, so cambiarfondo can
        // swap the background back to it after showing the bathroom or living room.
        habitacion.cocina = aspecto.fondo.GetComponent<Renderer>().material.mainTexture;
        habitacion.bano = Arte("bathroom");
        habitacion.sala = Arte("living room");

        InstruccionesControl tutorial = Objeto("instrucciones").AddComponent<InstruccionesControl>();
        tutorial.instrucciones = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // The four panels stack at x 10 and y 4.5, 2, -0.5 and -3 (4.5 - 2.5 × i), on the menu
            // side of the scene, and start hidden.
            tutorial.instrucciones[i] = Sprite(Objeto("instruccion" + (i + 1)), "tutorial panel " + (i + 1), new Vector3(10, 4.5f - 2.5f * i, 15));
            tutorial.instrucciones[i].SetActive(false);
        }

        // The broom rests where rotar puts it once the camera is at the play position (0, 0, 0).
        GameObject escoba = Objeto("controlescoba");
        // The broom base is placed on the point half-way across the screen and 40% of its height
        // below the bottom edge, at the lights' depth. Subtracting the camera's start position (x
        // 10) gives where that point lies once the camera is at the origin.
        escoba.transform.position = camara.GetComponent<Camera>().ScreenToWorldPoint(new Vector3(Screen.width / 2, -Screen.height * 0.4f, profundidad)) - camara.transform.position;
        rotar movimiento = escoba.AddComponent<rotar>();
        movimiento.animescoba = escoba.AddComponent<Animator>();
        AudioSource mop = escoba.AddComponent<AudioSource>();
        // ControlSonidoMop plays the mop AudioSource added just above on this same object.
        escoba.AddComponent<ControlSonidoMop>();
        GameObject baston = Objeto("palo", escoba.transform);
        baston.tag = "palo";
        // The capsule is centred on its object, so lifting it by half its height makes the
        // collider run from the broom base (0) up to the mop head (7).
        baston.transform.localPosition = new Vector3(0, palo / 2, 0);
        CapsuleCollider colision = baston.AddComponent<CapsuleCollider>();
        colision.radius = 0.3f;
        colision.height = palo;
        // The mop head sprite sits at the top of the stick, 7 units above the base.
        Sprite(Objeto("controlmocho", escoba.transform), "mop", new Vector3(0, palo, 0));

        GUITexture sonido = Boton("sonido", "sound on");
        GUISonido botonSonido = sonido.gameObject.AddComponent<GUISonido>();
        botonSonido.sonidoOn = sonido.texture;
        botonSonido.sonidoOf = Arte("sound off");
        // One press of the sound button toggles both the music and the mop sound.
        botonSonido.soundArray = new[] { musica, mop };
        // The sound button starts hidden, and touchintro gets its object as soundTexture below.
        sonido.gameObject.SetActive(false);

        touch toques = Objeto("touch").AddComponent<touch>();
        toques.sound = botonSonido;
        toques.fallo = GameObject.Prefab("fallo");
        toques.fallo.AddComponent<SpriteRenderer>().material.mainTexture = Arte("miss mark");
        toques.fallo.AddComponent<rotarlanzar>();

        GameObject menu = Objeto("menu");
        intro botones = menu.AddComponent<intro>();
        // The menu script starts disabled, so its Start, which lays out and shows the Play and
        // Exit buttons, runs only when the tutorial enables it.
        botones.enabled = false;
        botones.jugar = Boton("btnjugar", "play");
        botones.salir = Boton("btnsalir", "exit");
        botones.jugar.enabled = botones.salir.enabled = false;
        touchintro menuToques = menu.AddComponent<touchintro>();
        menuToques.enabled = false;
        menuToques.camarajuego = camara.GetComponent<Camera>();
        // The unpressed textures are the very objects the buttons hold, so touchintro can swap in
        // the pressed art and back again.
        menuToques.btnjugar = botones.jugar.texture;
        menuToques.btnjugarpulsado = Arte("play pressed");
        menuToques.btnsalir = botones.salir.texture;
        menuToques.btnsalirpulsado = Arte("exit pressed");
        menuToques.btnArcade = Boton("arcade", "arcade");
        menuToques.btnSurvival = Boton("survival", "survival");
        menuToques.btnArcade.enabled = menuToques.btnSurvival.enabled = false;
        // The fade is a prefab that touchintro instantiates, and its transiccion draws the "fade"
        // texture.
        menuToques.printro = GameObject.Prefab("transicion");
        menuToques.printro.AddComponent<transiccion>().textura = new Texture2D { name = "fade" };
        menuToques.mocho = escoba;
        menuToques.soundTexture = sonido.gameObject;
        // The tutorial receives both menu scripts, since both start disabled and it is what
        // switches them on.
        tutorial.scriptIntro = botones;
        tutorial.scripttouch = menuToques;

        Objeto("AdmobMIRETRAObject").AddComponent<AdmobMIRETRA>();

        // The life bar starts on the four-lives art, and vida4 is that same texture, so GUIVIDA
        // can return to it.
        GUITexture barra = Boton("vida", "lives 4");
        GUIVIDA vidas = barra.gameObject.AddComponent<GUIVIDA>();
        vidas.vida1 = Arte("lives 1");
        vidas.vida2 = Arte("lives 2");
        vidas.vida3 = Arte("lives 3");
        vidas.vida4 = barra.texture;

        vida marcador = Objeto("hud").AddComponent<vida>();
        marcador.fuente = new Font { name = "font" };
        marcador.col = Color.white;

        controlador control = Objeto("controlador").AddComponent<controlador>();
        // Lights spawn from 3 units left to 3 units right of centre, and vertically from 2 units
        // above the resting mop head (broom base y + 7 + 2) up to y 5.5. For example, with the
        // base at y -6, lights appear between y 3 and 5.5.
        control.zonaMin = new Vector3(-3, escoba.transform.position.y + palo + 2, profundidad);
        control.zonaMax = new Vector3(3, 5.5f, profundidad);
        control.luzAzul = GameObject.Prefab("luzAzul");
        // Each light gets the tag "luz", a sphere collider of radius 0.7 to meet the stick's
        // capsule, and its art.
        control.luzAzul.tag = "luz";
        control.luzAzul.AddComponent<SphereCollider>().radius = 0.7f;
        control.luzAzul.AddComponent<activarmesh>();
        control.luzAzul.AddComponent<PowerUpScript>();
        control.luzAzul.AddComponent<SpriteRenderer>().material.mainTexture = Arte("blue light");
        control.luzAzul.AddComponent<Animator>();
        // The prefab's renderer and animator start off; controlador calls activar on each new
        // light, and Desactivar before destroying a light that has expired.
        control.luzAzul.GetComponent<SpriteRenderer>().enabled = control.luzAzul.GetComponent<Animator>().enabled = false;
    }

    static void GameOver()
    {
        Camara(0).AddComponent<ControlFacebook>();
        GameObject fondo = Fondo(0, "game over background");
        fondo.AddComponent<ajustarfondo>().fondo = fondo;
        GameObject titulo = Sprite(Objeto("titulo"), "game over", new Vector3(0, 3.5f, 15));
        titulo.transform.localScale = new Vector3(0.55f, 1.05f, 1);

        subirpuntuacion puntuaciones = Objeto("subirpuntuacion").AddComponent<subirpuntuacion>();
        // Score upload starts disabled; animaciongameover holds it, and controlpuntuacion's Start
        // sets the static subir before the score screen runs.
        puntuaciones.enabled = false;
        puntuaciones.col = Color.white;
        puntuaciones.fuente = new Font { name = "font" };
        // With no URL argument, the address already stored in the script is kept.
        puntuaciones.url = url ?? puntuaciones.url;
        titulo.AddComponent<animaciongameover>().subir = puntuaciones;

        puntuaciones.ruleta = Objeto("ruleta");
        submit enviar = puntuaciones.ruleta.AddComponent<submit>();
        enviar.subir = puntuaciones;
        // The submit button and the three letters are children of ruleta, so hiding or showing
        // ruleta hides or shows the whole name entry.
        enviar.btnsubmit = Boton("enviar", "submit", puntuaciones.ruleta.transform);
        enviar.sinpulsar = enviar.btnsubmit.texture;
        enviar.pulsado = Arte("submit pressed");
        enviar.texto1 = Letra("letra1", puntuaciones.ruleta.transform);
        enviar.texto2 = Letra("letra2", puntuaciones.ruleta.transform);
        enviar.texto3 = Letra("letra3", puntuaciones.ruleta.transform);
        // The name entry and the button row both start hidden until subirpuntuacion shows one of
        // them.
        puntuaciones.ruleta.SetActive(false);

        puntuaciones.botones = Objeto("botones");
        botonesHig menu = puntuaciones.botones.AddComponent<botonesHig>();
        menu.subir = puntuaciones;
        Transform padre = puntuaciones.botones.transform;
        menu.HOF = Boton("halloffame", "hall of fame", padre);
        menu.HOFsinpulsar = menu.HOF.texture;
        menu.HOFpulsado = Arte("hall of fame pressed");
        menu.MHS = Boton("myhighscores", "my high scores", padre);
        menu.MHSsinpulsar = menu.MHS.texture;
        menu.MHSpulsado = Arte("my high scores pressed");
        menu.PA = Boton("playagain", "play again", padre);
        menu.PAsinpulsar = menu.PA.texture;
        menu.PApulsado = Arte("play again pressed");
        menu.Arcade = Boton("arcade", "arcade", padre);
        menu.Survival = Boton("survival", "survival", padre);
        menu.facebook = Boton("facebook", "share on facebook", padre);
        puntuaciones.botones.SetActive(false);

        Objeto("controlpuntuacion").AddComponent<controlpuntuacion>();
    }

    static GUIText Letra(string nombre, Transform padre)
    {
        GUIText letra = Objeto(nombre, padre).AddComponent<GUIText>();
        // Each letter of the three-letter name entry starts at "A".
        letra.text = "A";
        return letra;
    }
}

// The opening screen's button: a press anywhere, or a tap through the simulated mouse, calls
// ControlIntro.CargaPantalla, as Unity's button would.
public class BotonPantalla : MonoBehaviour
{
    public ControlIntro control;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // The click command in Programa holds mouseDown for exactly one frame, so one click
            // calls CargaPantalla once.
            control.CargaPantalla();
        }
    }
}
