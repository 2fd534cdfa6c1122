/*
 * Game-over pop-in. After 0.5 seconds the object grows by 0.1 on x and y each frame toward caps of
 * 1.5 and 2. Once both caps are reached it enables subirpuntuacion and removes itself.
 */
using UnityEngine;

public class animaciongameover : MonoBehaviour {

    public subirpuntuacion subir;
    Transform mytransform;
    float maxY;
    float maxX;
    float tiempoActual;
    float tiempoLlegar;
    Vector3 escala;
	// Use this for initialization
	void Start () 
    {
        maxY = 2f;
        maxX = 1.5f;
        tiempoActual = 0f;
        tiempoLlegar = 0.5f;
        escala = transform.localScale;
	}
	
	// Update is called once per frame
	void Update () 
    {
        tiempoActual += Time.deltaTime;
        // The delay is timed, but growth is a fixed step per frame, so the grow-in is faster at
        // higher frame rates.
        if (tiempoActual >= tiempoLlegar) 
        {
            if (escala.x <= maxX && escala.y <= maxY)
            {
                escala.x += 0.1f;
                escala.y += 0.1f;
                transform.localScale = escala;
            }
            if (escala.x >= maxX && escala.y >= maxY) 
            {
                subir.enabled = true;
                
                Destroy(this);
            }
        }
	}
}
