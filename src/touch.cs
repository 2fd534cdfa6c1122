using UnityEngine;

public class touch : MonoBehaviour {

	public static bool cantouch;
	public GameObject fallo;
	public GUISonido sound;
	
	// Update is called once per frame
	void Update () {
		if(cantouch){
			tocar();
		}
	}
	
	void tocar(){
		//bucle de juego cuando el teléfono tiene pantalla táctil
        if (Camera.main.transform.position.x == 0 && rotar.lugar)
        {
            RaycastHit hit = new RaycastHit();
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                if (Input.touchCount > 0 && Input.GetTouch(0).phase.Equals(TouchPhase.Began))
                {
                    if (!sound.Colision(Input.mousePosition.x, Input.mousePosition.y))
                    {
                        //Crea el rayo
                        Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                        //si el rayo colisona
                        if (Physics.Raycast(ray, out hit, Mathf.Infinity))
                        {	//si el tag del objeto es "luz" envía el mensaje al objeto 
                            //para que use la función "touch"
                            if (hit.transform.tag.Equals("luz"))
                            {
                                hit.transform.gameObject.SendMessage("touch");
                            }
                        }//si el rayo no colisiona crea un objeto en el punto de impacto
                        else
                        {
                            Vector3 positionToTouch = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 11.55995f));
                            Instantiate(fallo, positionToTouch, Quaternion.identity);
                        }
                    }
                }
            }
            //bucle de juego cuando el teléfono es un PC
            else if (Input.GetKeyDown(KeyCode.Mouse0))
            {
                if (!sound.Colision(Input.mousePosition.x, Input.mousePosition.y))
                {
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);//Crea un rayo
                    if (Physics.Raycast(ray, out hit, Mathf.Infinity))
                    {
                        if (hit.transform.tag.Equals("luz"))
                        {
                            hit.transform.gameObject.SendMessage("touch");
                        }
                    }//si el rayo no colisiona crea un objeto en el punto de impacto
                    else
                    {
                        Vector3 positionToTouch = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 11.55995f));
                        Instantiate(fallo, positionToTouch, Quaternion.identity);
                    }
                }
            }
        }
	}
}
