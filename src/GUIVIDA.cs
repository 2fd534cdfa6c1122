/*
 * Lives bar. The static vidaguardada holds the count, and Update copies it into vida every frame,
 * so other code changes lives through the static. The texture is then picked for counts 1 to 4 and
 * the bar is resized. Start hides the texture, and it is shared through the static guitextura.
 */
using UnityEngine;

public class GUIVIDA : MonoBehaviour 
{
    public Texture vida1;
    public Texture vida2;
    public Texture vida3;
    public Texture vida4;
    public int vida;
    public static int vidaguardada;
    public static GUITexture guitextura;
	void Start () 
    {
        if (vida== 0) 
        {
            vida = 4;
        }
        // Resets the shared count on each scene start, so the bar begins full whatever vida was
        // set to.
        vidaguardada = 4;
        guitextura = this.guiTexture;
        guitextura.enabled = false;
	}

	void Update () 
    {
        vida = vidaguardada;
        dibujar();
        if (vida >= 0) 
        {
            // The width scales with the life count while the left edge stays fixed at 30% of the
            // screen. With 4 lives the bar spans 0.3 to 0.7 of the width, and with 2 lives only
            // 0.3 to 0.5, so it shrinks from the right.
            guitextura.pixelInset = new Rect(Screen.width *0.5f - Screen.width * 0.4f/2, Screen.height * 0.08f, (vida) * Screen.width * 0.4f/4, Screen.height * 0.07f);
        }
	}
    void dibujar() 
    {
        // Counts outside 1 to 4, such as 0, keep the last texture shown.
        switch (vida)
        {
            case 4:
                guitextura.texture = vida4;
                break;
            case 3:
                guitextura.texture = vida3;
                break;
            case 2:
                guitextura.texture = vida2;
                break;
            case 1:
                guitextura.texture = vida1;
                break;
            
        }
    }
}
