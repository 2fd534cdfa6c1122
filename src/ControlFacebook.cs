/*
 * Shares the player's score on Facebook. Start initialises the SDK, and ClickBoton, called by the
 * game-over buttons, checks that init has finished before doing anything. A press then follows a
 * callback chain: a login if needed, then a GET of /me, then a feed post built from the static
 * puntuacion and touchintro.modoJuego, with the result logged at the end. Each step starts only
 * after the SDK reports success for the step before it, and errors are just logged. Update also
 * quits the app when Escape is held.
 */
using UnityEngine;
using Facebook;

public class ControlFacebook : MonoBehaviour {
	// Use this for initialization
    private bool isFBInit;//Bool para saber si la api de facebook se inició correctamente.
    /// <summary>
    /// Static and read only when the post is composed in SendPostFace. Other code must set it
    /// before the share button is pressed, because the value at that moment is the one that goes
    /// into the caption.
    /// </summary>
    public static int puntuacion;//Puntuacion que contendrá el mensaje de felicitación al compartirlo en facebook.
	void Start () 
    {
        // Init starts as soon as the component starts. Nothing else here calls it again.
        CallFBInit();//Llama a la api de facebook para iniciar.
	}
    //LLAMA A FACEBOOK API
    void CallFBInit()
    {
        FB.Init(OnInitComplete);//Llama a la suscritpora OnInitComplete cuando la inicialización haya terminado bien.
    }
    //SE EJECUTA CUANDO SE HA INICIALIZADO CORRECTAMENTE LA API DE FACEBOOK
    void OnInitComplete()
    {
        Debug.Log("InitCompleted: " + FB.AppId);
        isFBInit = true;//CAMBIA EL ESTADO DE LA API A INICIADA.
    }
    //CUANDO EL USUARIO PRESIONA EL BOTON DE COMPARTIR EN FACEBOOK.
    public void ClickBoton()
    {
        // No queueing: a press that arrives before init completes is dropped without any message.
        if (isFBInit)//Comprueba que la api esté iniciada.
        {
            // Players who are already logged in skip the login dialog and go straight to the /me
            // request.
            if (!FB.IsLoggedIn)//Comprueba que esté logueado en facebook.
             {
                OnClickFBLogin();//Si el usuario no esta logueado llamamos al logueo de las apis de facebook.
             }
             else
             {
                CallFBUserInfo();
             }
         }
    }
    //PRESIONA EL BOTON DE COMPARTIR EN FACEBOOK Y SE LOGUEA.
    void OnClickFBLogin()
    {
        CallFBLogin();
    }
    //EJECUTA EL METODO LOGIN DE FACEBOOK
    void CallFBLogin()
    {
        Debug.Log("Enter FBLogin success");
        // Asks only for the email permission. The answer arrives later, asynchronously, in
        // LoginCallback.
        FB.Login("email", LoginCallback);//Invoca al metodo Login de API de facebook con el parametro de dar el email y al suscritor LoginCallBack.
    }
    //SE LOGUEA EN FACEBOOK.
    void LoginCallback(FBResult result) //Recibe un objeto de la API de Facebook con la respuesta de Facebook.
    {
        Debug.Log("FBResult::" + result.Text);//Muestra por consola el resultado del texto que ha arrojado la respuesta del servidor de Facebook.
        // There are three outcomes: an SDK error, no error but still not logged in (the dialog was
        // dismissed), or success. Only success goes on to the next step.
        if (result.Error != null)
        {
            Debug.Log("Login Error! " + result.Error);//Si la respuesta da error muestra por consola el error recibido.
        }
        else if (!FB.IsLoggedIn)//En caso de no error:
        {
            Debug.Log("Login Canceled by player");//Si no llega a loguearse muestra por consola el login es cancelado por el jugador.
        }
        else
        {
            Debug.Log("PRITENIA-FB Login Success!");//Si el login es correcto, muestra como registro el log de login success.
            Debug.Log("PRITENIA-fb user id = " + FB.UserId);//Muestra el id del usuario en la base de datos de facebook. 
            Debug.Log("PRITENIA-fb access token received");//Indica que se ha recibido el token de usuario sin mostrarlo.
            CallFBUserInfo();//Invoca al la subida de resultado hacia facebook.
        }
    }
    //PREPARA ENVIO DE DATOS.
    void CallFBUserInfo()
    {
        Debug.Log("CallFBUserInfo SUCCESS!!");//Muestra como registro por consola el llamado a las informaciones del usuario.
        // The post is sent only after this request succeeds. The response text is logged and never
        // parsed.
        FB.API("/me", HttpMethod.GET, GetUserInfoCallback, null);//Invoca a la API de GRAPH de facebook pidiendo los datos del usuario por GET sin parámetros.
    }
    //RECIBE RESPUESTA DE SERVIDOR.
    private void GetUserInfoCallback(FBResult result)
    {
        Debug.Log("FB GET User Info Callback!");//Muestra el registro de que el callback está funcionando correctamente.
        if (result.Error != null)
        {
            Debug.Log("/me error! " + result.Error);//Si el resultado es error lo muestra por consola.
        }
        else
        {
            Debug.Log("/me success! result = " + result.Text);//Si el resultado del get es exitoso el texto de la respuesta del servidor lo muestra por consola.

            SendPostFace();//Llama al envio del POST.
        }
    }
    //ENVIO DE DATOS A FACEBOOK.
    void SendPostFace()
    {
        string modoJuego;

        if (touchintro.modoJuego == 1)//Comprueba el tipo de juego jugado para mandar el resultado.
        {
            modoJuego = "Arcade";//Si el juego es arcade asigna el tipo de juego correspondiente.
        }
        else
        {
            modoJuego = "Survival";//Si el juego es Survival asigna el tipo de juego correspondiente.
        }
        string userScore = "I got " + puntuacion + " points playing " + modoJuego + " mode on Force Mop!";//compone la frase de respuesta sacando la puntuación del componente puntuacion estática.
        // Most fields are left empty or null, and only the title, the score caption and the
        // picture carry content. The dialog's outcome is delivered to getUserPost.
        FB.Feed(
           toId: string.Empty,//Sacamos el FBID del usuario que se comparte.
           link: string.Empty,//Lse envía el link vacío para que no aparezca un link embebido.
           linkName: "I got the right spot",//Frase que aparece a modo titular del link.
           linkCaption: userScore,//Frase explicativa en este caso la puntuación del usuario.
           linkDescription: string.Empty,//No llevamos descripción.
           picture: "http://control.forcemop.example/mope/img/intro.jpg",//Imagen que aparece para ser posteada en el facebook del usuario.
           mediaSource: string.Empty,
           actionName: string.Empty,
           actionLink: string.Empty,
           reference: string.Empty,
           properties: null,
           callback: getUserPost
         );
    }
    //OBTENCIÓN DE RESPUESTA DEL SERVIDOR DE FACEBOOK.
    void getUserPost(FBResult result)
    {
        // The outcome of the post is only logged. Nothing is retried and no state changes.
        if (result.Error != null)
        {
            Debug.Log("/me error! " + result.Error);//Si el resultado es error lo muestra por consola.
        }
        else
        {
            Debug.Log("/me success! result = " + result.Text);//Si el resultado del get es exitoso el texto de la respuesta del servidor lo muestra por consola.
        }

    }

    void CallFBLogout()
    {
        FB.Logout();
    }
	// Update is called once per frame
	void Update () 
    {
        
	    // GetKey is true on every frame the key is held, so Escape quits at once from any scene
	    // that holds this component.
	    if (Input.GetKey (KeyCode.Escape)) {
            Application.Quit();
        }
	}
}
