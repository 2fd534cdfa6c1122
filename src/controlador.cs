/*
 * Game loop. Start resets the score, the level and the flags, since the statics outlive a scene.
 * Once the fade sets empezar, a countdown of tempo seconds runs while jugar is false; at 0 play
 * resumes. While jugar, a light (luzAzul) appears every espera seconds at a random spot of the zone
 * that the broom reaches. A light still there after duracionLuz seconds is taken away and costs a
 * life; with no lives left the game-over scene loads. Survival only shortens espera.
 */
using UnityEngine;
using System.Collections;

public class controlador : MonoBehaviour {

    public static bool jugar;       //la partida está en marcha
    public static bool empezar;     //la transición ha terminado
    public static float tempo;      //segundos de la cuenta atrás
    public static float espera;     //segundos entre dos luces
    static float esperaArcade = 3f;
    static float esperaSupervivencia = 1.5f;
    public GameObject luzAzul;
    public Vector3 zonaMin;         //esquinas de la zona del suelo que alcanza la escoba
    public Vector3 zonaMax;
    public float duracionLuz = 6f;
    float cronometro;

    void Start () {
        vida.puntuacion = 0;
        vida.nivel = 1;
        jugar = false;
        empezar = false;
        tempo = 4f;
        espera = esperaArcade;
    }

    void Update () {
        if (!empezar)
        {
            return;
        }
        if (!jugar)
        {
            //cuenta atrás antes de cada nivel
            tempo -= Time.deltaTime;
            if (tempo <= 0)
            {
                jugar = true;
                cronometro = 0;
            }
        }
        else
        {
            cronometro += Time.deltaTime;
            if (cronometro >= espera)
            {
                cronometro = 0;
                crearLuz();
            }
        }
    }

    void crearLuz()
    {
        Vector3 sitio = new Vector3(Random.Range(zonaMin.x, zonaMax.x), Random.Range(zonaMin.y, zonaMax.y), zonaMin.z);
        GameObject luz = (GameObject)Instantiate(luzAzul, sitio, Quaternion.identity);
        luz.GetComponent<PowerUpScript>().activar();
        StartCoroutine(caducar(luz));
    }

    IEnumerator caducar(GameObject luz)
    {
        yield return new WaitForSeconds(duracionLuz);
        //la luz sigue sin limpiar: se quita y se pierde una vida
        if (luz != null)
        {
            luz.GetComponent<PowerUpScript>().Desactivar();
            Destroy(luz);
            GUIVIDA.vidaguardada -= 1;
            if (GUIVIDA.vidaguardada <= 0)
            {
                Application.LoadLevel("gameover");
            }
        }
    }

    public static void ParametrosSupervivencia()
    {
        espera = esperaSupervivencia;
    }
}
