/*
 * Background per level. The static nivel holds the room name, set to "cocina" on start. Outside
 * Survival mode (modoJuego 2), each frame checks the level: levels 4 to 6 get bano and levels
 * above 6 get sala.
 */
using UnityEngine;

public class cambiarfondo : MonoBehaviour {
    public Texture cocina;
    public Texture bano;
    public Texture sala;
    public static string nivel;
	// Use this for initialization
	void Start () {
        nivel = "cocina"; 
	}
	
	// Update is called once per frame
	void Update () 
    {
        // In Survival mode the background and nivel never change from their start values.
        if (touchintro.modoJuego != 2) 
        {
            if (vida.nivel > 6) //mirar en que nivel esta para darle una imagen de fondo.
            {
                renderer.material.mainTexture = sala;
                nivel = "sala";
            }
            else if (vida.nivel > 3)
            {
                renderer.material.mainTexture = bano;
                nivel = "bano";
            }

        }
	}
}
