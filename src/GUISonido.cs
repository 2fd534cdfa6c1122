/*
 * Sound on/off button. Start places its GUITexture as a fraction of the screen and caches that
 * rectangle. Colision is called with a pointer position: on a hit it flips the button art and
 * enables or disables every AudioSource in soundArray, then returns true so the caller knows the
 * tap landed on the button.
 */
using UnityEngine;

public class GUISonido : MonoBehaviour {
    public Texture sonidoOn;
    public Texture sonidoOf;
    Rect rectSonido;
    public AudioSource[] soundArray;
    GUITexture miTextura;
    Vector2 mouse;
	// Use this for initialization
	void Start () {
        miTextura = this.guiTexture;
        // Position and size are fractions of the screen. For example, on a 1080x1920 screen the
        // button sits at x 75.6, y 153.6 and is 129.6 wide by 134.4 high, in pixels.
        miTextura.pixelInset = new Rect(Screen.width * 0.07f, Screen.height * 0.08f, Screen.width * 0.12f, Screen.height * 0.07f );
        rectSonido = miTextura.pixelInset;
	}
    
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Touch builds test the given coordinates against the cached rect. Other platforms ignore x
    /// and y and hit-test the live mouse position instead.
    /// </summary>
    public bool Colision(float x, float y ) 
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform== RuntimePlatform.IPhonePlayer) 
        {
            mouse = new Vector2(x, y);

            if (rectSonido.Contains(mouse)) {

                // Only the off texture counts as muted. Any other texture, including whatever the
                // object starts with, is treated as on, so the first hit turns sound off.
                if (miTextura.texture==sonidoOf)
                {

                    miTextura.texture = sonidoOn;
                    SonidoOn();

                }
                else 
                {

                    miTextura.texture = sonidoOf;
                    SonidoOff();
                }
                
                return true;
            }
        }
        else 
        {

            mouse = new Vector2(x, y);



            if (miTextura.HitTest(Input.mousePosition)) 
            {
                if (miTextura.texture == sonidoOf)
                {

                    miTextura.texture = sonidoOn;
                    SonidoOn();

                }
                else
                {

                    miTextura.texture = sonidoOf;
                    SonidoOff();
                }

                return true;
            }
            return false;
        }
        // Reached on touch platforms when the tap is outside the button.
        return false;
    }
    public void SonidoOff() 
    {
        // Every source in the array is switched off. An empty array does nothing.
        for (int i= 0; i < soundArray.Length;i++)
        {
            soundArray[i].enabled = false;
        }
    }
    public void SonidoOn() 
    {
        for (int i = 0; i < soundArray.Length; i++)
        {
            soundArray[i].enabled = true;
        }

    }
}
