/*
 * Runs at scene start. Awake scales one or two background objects to the screen ratio with the
 * same threshold ladder as the single-background version. It then shows texturaLanviRia over the
 * full screen for 2 seconds through OnGUI. On a replay isFin is set at once, so the splash never
 * appears.
 */
using UnityEngine;
using System.Collections;

public class camaraAspectratio : MonoBehaviour 
{

    public GameObject fondo;
    public GameObject fondo2;
    public Vector3 escala;
    bool isFin;
    public Texture texturaLanviRia;
	// Use this for initialization
    void Awake()
    {
        if (touchintro.playAgain) 
        {
            isFin = true;
        }
        float aspect = 9f / 16;
        float no16x10 = 1.41f;
        float porcentajeX = 9f / 16;
        float pc = 0;
        float pct = 0.6f;
        float tablet = 5f / 8;
        float tablet2 = 2 / 3f;
        float pd = 3 / 4f;
        escala = fondo.transform.localScale;
        float valor = (float)Screen.width / Screen.height;
        // Example: 1080x1920 keeps x at 1.41. 768x1024 falls through to the last step and gets
        // 0.75 × 1.41 / 0.5625 = 1.88.
        if (valor <= porcentajeX)
        {
            aspect = porcentajeX;
            escala.x = no16x10;
        }
        else if (valor <= pc)
        {
            escala.x = (pc * no16x10) / aspect;
            aspect = pc;
        }
        else if (valor <= pct)
        {
            escala.x = (pct * no16x10) / aspect;
            aspect = pct;
        }
        else if (valor <= tablet)
        {
            escala.x = (tablet * no16x10) / aspect;
            aspect = tablet;
        }
        else if (valor <= tablet2)
        {
            escala.x = (tablet2 * no16x10) / aspect;
            aspect = tablet2;
        }
        else if (valor <= pd || valor >= pd)
        {
            escala.x = (pd * no16x10) / aspect;
            aspect = pd;
        }

        // The scale is written only when it differs from the current one.
        if (fondo.transform.localScale != escala)
        {
            fondo.transform.localScale = escala;
        }
        // The second background is optional, and scenes without it skip this step.
        if (fondo2 !=null) 
        {
            if (fondo2.transform.localScale != escala)
            {
                
                    fondo2.transform.localScale = escala;
                
            }
        }
        StartCoroutine("QuitarLogo");
    }

    void OnGUI()
    {
        // OnGUI can run several times per frame, so the splash is redrawn until the coroutine sets
        // isFin.
        if (!isFin)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texturaLanviRia);
        }
    }
    public IEnumerator QuitarLogo()
    {
        yield return new WaitForSeconds(2f);
        isFin = true;
    }

}
