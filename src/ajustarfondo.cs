/*
 * Stretches the background sideways to suit the screen's width-to-height ratio. The ratio is
 * compared against a ladder of thresholds, and the matching step scales a base width of 1.41 by
 * that step over 9/16. Only the x scale changes.
 */
using UnityEngine;

public class ajustarfondo : MonoBehaviour {

    public GameObject fondo;
    public Vector3 escala;
	
	void Start () 
    {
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
        // Example: a 1080x1920 portrait screen gives 0.5625 and keeps x at 1.41. A 600x1000 screen
        // gives 0.6, so x = 0.6 × 1.41 / 0.5625 = 1.504.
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

        fondo.transform.localScale = escala;
	}
	
}
