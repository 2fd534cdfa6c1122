using UnityEngine;


//Clase más asociada con el menú
public class touchintro : MonoBehaviour {

	public Rect jugar;		//Rectángulo que delimita la zona del botón jugar
	public Rect salir;		//Rectángulo que delimita la zona del botón salir
    public Vector2 mouse;		//Vector que capturará la posición actual del mouse o del toque con el dedo
    public Camera camarajuego;	//Variable para capturar la cámara principal
    public Texture btnjugar;
    public Texture btnjugarpulsado;	//Varible para cambiar la textura a la version pulsado del botón
    public Texture btnsalir;
    public Texture btnsalirpulsado;	//Varible para cambiar la textura a la version pulsado del botón
    public GameObject printro;	//Variable para capturar el prefab de la introducción de la escena
    public GameObject mocho;
	public GameObject soundTexture;
    public static bool playAgain;


    //Modos de juego
    public static int modoJuego;
    public bool mostrarModosJuego=false;
    public GUITexture btnArcade,btnSurvival;


    AdmobMIRETRA admob;

	// Use this for initialization
	void Start () {

        admob = (AdmobMIRETRA)GameObject.Find("AdmobMIRETRAObject").GetComponent("AdmobMIRETRA");

        jugar = new Rect(Screen.width / 8, 0, Screen.width / 4, Screen.height / 8);
        salir = new Rect((Screen.width / 3) + (Screen.width / 4), 0, Screen.width / 4, Screen.height / 8);

        btnArcade.pixelInset = jugar;
        btnSurvival.pixelInset = salir;

        btnArcade.enabled = false;
        btnSurvival.enabled = false;

        mocho.SetActive(false);

    }
	
	// Update is called once per frame
	void Update () {



        if (playAgain)//boton de repetir juego
        {
            if (Application.platform == RuntimePlatform.Android) {
                if (admob != null)
                {
                    admob.showBanner();
                }
            }
            if(modoJuego==0)
                modoJuego = 1;
            Jugar(modoJuego);
            print("El modo de juego es: "+modoJuego);
            Destroy(this);
        }
        else if (camarajuego.transform.position.x != 0 && !mostrarModosJuego)
        {
            botones();
        }
        else if (camarajuego.transform.position.x != 0 && mostrarModosJuego)
        {
            ModosJuego();
        }
        
	}

    void botones()
    {
        //plataforma android o IOS
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (Input.touchCount == 0) return;
            mouse = new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y);
           
            if (jugar.Contains(mouse)) {
                if (Input.GetTouch(0).phase.Equals(TouchPhase.Began))
                {
                    intro.btnjugar.texture = btnjugarpulsado;
                    return;
                }
            }
            if (jugar.Contains(mouse))
            {
                if (Input.GetTouch(0).phase.Equals(TouchPhase.Ended))
                {
                    intro.btnjugar.gameObject.SetActive(false);
                    intro.btnsalir.gameObject.SetActive(false);
                    btnArcade.enabled = true;
                    btnSurvival.enabled = true;
                    mostrarModosJuego = true;
                    return;
                }
            }
            if (salir.Contains(mouse)) {
                if (Input.GetTouch(0).phase.Equals(TouchPhase.Began))
                {
                    intro.btnsalir.texture = btnsalirpulsado;
                    return;
                }
            }
            if (salir.Contains(mouse))
            {
                if (Input.GetTouch(0).phase.Equals(TouchPhase.Ended))
                {
                    intro.btnsalir.texture = btnsalir;
                    Application.Quit();
                    return;
                }
            }
            if(!salir.Contains(mouse)){
                if (Input.GetTouch(0).phase.Equals(TouchPhase.Ended)){
                    intro.btnsalir.texture = btnsalir;
                    
                }
            }
            if(!jugar.Contains(mouse)){
                if(Input.GetTouch(0).phase.Equals(TouchPhase.Ended)){
                   
                    intro.btnjugar.texture = btnjugar;
                    
                }
            }
        }
        //en caso de estar en pc
        else
        {
            mouse = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

            if (jugar.Contains(mouse) && Input.GetMouseButtonDown(0))
            {
                intro.btnjugar.texture = btnjugarpulsado;
            }
            else if (jugar.Contains(mouse) && Input.GetMouseButtonUp(0))
            {
                intro.btnjugar.gameObject.SetActive(false);
                intro.btnsalir.gameObject.SetActive(false);
                btnArcade.enabled = true;
                btnSurvival.enabled = true;
                mostrarModosJuego = true;
            }
            else if (salir.Contains(mouse) && Input.GetMouseButtonDown(0))
            {
                intro.btnsalir.texture = btnsalirpulsado;
            }
            
            else if (salir.Contains(mouse) && Input.GetMouseButtonUp(0))
            {
                intro.btnsalir.texture = btnsalir;
            }
            else
            {
                if (!salir.Contains(mouse) && Input.GetMouseButtonUp(0)) {
                    intro.btnsalir.texture = btnsalir;
                }
                if(!jugar.Contains(mouse) && Input.GetMouseButtonUp(0)){
                   
                    intro.btnjugar.texture = btnjugar;
                }
            }
        }

    }

    void ModosJuego()
    {
        //plataforma android o IOS
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (Input.touchCount == 0) return;
            mouse = new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y);

            if (btnArcade.pixelInset.Contains(mouse))
            {
                if (Input.GetTouch(0).phase.Equals(TouchPhase.Began))
                {
                    btnArcade.enabled=false;
                    btnSurvival.enabled=false;
                    Jugar(1);
                    return;
                }
            }
            if (btnSurvival.pixelInset.Contains(mouse))
            {
                if (Input.GetTouch(0).phase.Equals(TouchPhase.Began))
                {
                    btnArcade.enabled = false;
                    btnSurvival.enabled = false;
                    Jugar(2);
                }
            }

        }
        //en caso de estar en pc
        else
        {
            mouse = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

            if (btnArcade.pixelInset.Contains(mouse) && Input.GetMouseButtonDown(0))
            {
                btnArcade.enabled = false;
                btnSurvival.enabled = false;
                Jugar(1);
            }
            else if (btnSurvival.pixelInset.Contains(mouse) && Input.GetMouseButtonDown(0))
            {
                btnArcade.enabled = false;
                btnSurvival.enabled = false;
                Jugar(2);
            }
           
        }

    }


    void Jugar(int tipoJuego)
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (admob != null)
            {
                admob.showBanner();
            }
        }
        //Cuando se pausa el juego y se le da a jugar de nuevo el texto de pausa no sale
        mocho.SetActive(true);
        soundTexture.SetActive(true);

        intro.btnjugar.texture = btnjugar;

        //Desactivando los botones
        intro.btnjugar.enabled = false;
        intro.btnsalir.enabled = false;

        //Activando el guitexture del texto "Life" para que aparezca en pantalla
        GUIVIDA.guitextura.enabled = true;

        //Iniciando el juego 
        Instantiate(printro);

        modoJuego = tipoJuego;

        if (tipoJuego == 2)
        {
            print("Survival");
            controlador.ParametrosSupervivencia();
        }

        //camara movida a la posición de juego
        camarajuego.transform.position = new Vector3(0, 0, 0);
        //permite acceder a la función tocar del script "touch"
        touch.cantouch = true;
    }
}
