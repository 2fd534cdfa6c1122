/*
 * Game-over score check. Start, before subirpuntuacion is switched on, hands the last game's score
 * to ControlFacebook and compares it with the saved best of the mode played. A higher score is saved
 * and sets subir, so subirpuntuacion asks for a name instead of showing the Hall of Fame.
 */
using UnityEngine;

public class controlpuntuacion : MonoBehaviour {

    public static bool subir;

    void Start () {
        ControlFacebook.puntuacion = vida.puntuacion;
        string clave = "puntuacion" + touchintro.modoJuego + "(IronMope)";
        if (vida.puntuacion > PlayerPrefs.GetInt(clave))
        {
            PlayerPrefs.SetInt(clave, vida.puntuacion);//nuevo récord del modo jugado
            subir = true;
        }
    }
}
