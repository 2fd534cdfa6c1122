using UnityEngine;

public class submit : MonoBehaviour {

    public GUITexture btnsubmit;	//Variable para el botón
    public Texture pulsado;		//Texture del botón pulsado
    public Texture sinpulsar;	//Texture del botón sin pulsar
    public Rect posicion;		//Rectángulo que delimita la zona en la que haciendo click o tocando se provocarán cambios
    public Vector2 mouse;		//Vector para alojar la posición actual del mouse o del toque
	public GUIText texto1;
    public GUIText texto2;
    public GUIText texto3;
    public subirpuntuacion subir;
	// Use this for initialization
	void Start () {
        
		btnsubmit.pixelInset = new Rect(Screen.width * 0.35f, Screen.height * 0.15f, Screen.width * 0.3f, Screen.height * 0.1f);
		posicion = btnsubmit.pixelInset;
	}
	
	// Update is called once per frame
	void Update () {
		botones();
	}

    void botones()
    {
        //plataforma android o IOS
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (Input.touchCount == 0) return;
            mouse = new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y);
            if (posicion.Contains(mouse)) {
                if (Input.GetTouch(0).phase.Equals(TouchPhase.Began))
                {
                    btnsubmit.texture = pulsado;
                }
            }
            if (posicion.Contains(mouse))
            {
                if (Input.GetTouch(0).phase.Equals(TouchPhase.Ended))
                {
                    btnsubmit.texture = sinpulsar;
                    string puntuacion=texto1.text+texto2.text+texto3.text;
                    subir.subirPuntuacion(puntuacion);
                    subir.ruleta.SetActive(false);
                    subir.botones.SetActive(true);
                }
            }    
            if(!posicion.Contains(mouse)){
                if (Input.GetTouch(0).phase.Equals(TouchPhase.Ended)){
                    btnsubmit.texture = sinpulsar;
                }
            }
        }
        //en caso de estar en pc
        else
        {
            mouse = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

            if (posicion.Contains(mouse) && Input.GetMouseButtonDown(0))
            {
                btnsubmit.texture = pulsado;
            }
            else if (posicion.Contains(mouse) && Input.GetMouseButtonUp(0))
            {
                btnsubmit.texture = sinpulsar;
                string puntuacion=texto1.text+texto2.text+texto3.text;
                subir.subirPuntuacion(puntuacion);
                subir.ruleta.SetActive(false);
                subir.botones.SetActive(true);
            }
            else if (!posicion.Contains(mouse) && Input.GetMouseButtonUp(0))
            {
                btnsubmit.texture = sinpulsar;
            }
        }
    }
}
