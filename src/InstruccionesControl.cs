/*
 * Intro tutorial. Start shows the first panel, and Update reveals one more panel every 3.4
 * seconds. After the last panel the Activar coroutine waits 8 seconds, enables the intro and touch
 * scripts, and removes this component. On a replay the scripts are enabled straight away.
 */
using UnityEngine;
using System.Collections;

public class InstruccionesControl : MonoBehaviour {

    public GameObject[] instrucciones;
    float tiempo;
    int contador;
    int maxContador;
    bool isFin;
    public intro scriptIntro;
    public touchintro scripttouch; 
	// Use this for initialization
	void Start () {
        if (touchintro.playAgain) 
        {
            scriptIntro.enabled = true;
            scripttouch.enabled = true;
            // Destroy takes effect only at the end of the frame, so the rest of Start still runs
            // and activates the first panel.
            Destroy(this);
        }
        // When this saved key exists, the scripts are enabled at once while the panels still play.
        if (PlayerPrefs.HasKey("puntuacion1(IronMope)")) 
        {
            scriptIntro.enabled = true;
            scripttouch.enabled = true;
        }
        contador = 1;
        // Panel 0 is shown here and contador starts at 1. With 4 panels they appear at 0, 3.4, 6.8
        // and 10.2 seconds, and the scripts are enabled 8 seconds later, at 18.2 seconds.
        maxContador = instrucciones.Length - 1;
        instrucciones[0].SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
        if (!isFin)
        {
            tiempo += Time.deltaTime;
            if (tiempo >= 3.4f)
            {
                instrucciones[contador].SetActive(true);
                tiempo = 0;
                // isFin stops the timer, so the coroutine is started once only.
                if (contador == maxContador)
                {
                    isFin = true;
                    StartCoroutine("Activar");
                }
                if (contador < maxContador)
                {
                    contador++;
                }
            }
        }
	}
    public IEnumerator Activar()
    {
        yield return new WaitForSeconds(8f);
        scriptIntro.enabled = true;
        scripttouch.enabled = true;
        Destroy(this);
        
    }
}
