/*
 * Main menu buttons. Awake hands the Play and Exit GUITextures to the statics that touchintro
 * reads, so a replay finds the new scene's buttons. When InstruccionesControl switches this script
 * on, Start lays the buttons on the rectangles that touchintro hit-tests and shows them.
 */
using UnityEngine;

public class intro : MonoBehaviour {

    public GUITexture jugar;    //Botón jugar de la escena
    public GUITexture salir;    //Botón salir de la escena
    public static GUITexture btnjugar;
    public static GUITexture btnsalir;

    void Awake () {
        btnjugar = jugar;
        btnsalir = salir;
    }

    // Se ejecuta cuando el tutorial activa el script
    void Start () {
        btnjugar.pixelInset = new Rect(Screen.width / 8, 0, Screen.width / 4, Screen.height / 8);
        btnsalir.pixelInset = new Rect((Screen.width / 3) + (Screen.width / 4), 0, Screen.width / 4, Screen.height / 8);
        btnjugar.enabled = true;
        btnsalir.enabled = true;
    }
}
