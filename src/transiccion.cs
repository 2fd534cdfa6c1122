using UnityEngine;

public class transiccion : MonoBehaviour {
	
	public Texture2D textura;
	private float starttime;

    //Inicialización de algunas variables
	void Start () {
		starttime = Time.time;
	}
	
	void Update () {
		//En caso de que haya pasado un segundo desde el inicio de incio de la escena 
		//y la partida aún no ha comenzado (la partida comienza al terminar la transción y
		//si la cámara está en la posición donde comienza el juego)
		if(Time.time - starttime >= 1.0f && !controlador.empezar){
			if(Camera.main.transform.position.x==0)
				controlador.empezar = true;
		}
		
		if(Time.time - starttime >= 4.5f){
			//Destruye el objeto que contenga a este script
			Destroy(this.gameObject);
		}
	}
	
	void OnGUI(){
		GUI.color = Color.white;
		Color fadeAlpha = GUI.color;
		fadeAlpha.a = Mathf.Lerp(1,0,Time.time - starttime);
		GUI.color = fadeAlpha;
		//Crea un rectángulo que ocupará toda la pantalla y aplica la textura
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),textura);
	}
}
