using UnityEngine;

public class rotar : MonoBehaviour {

	//Boolean que controla que el objeto rote
	public static bool rot;

	//Objeto
	public static GameObject objetivo;
	public static bool lugar;

	//Numero de veces que rota
	public int numrota;
	//Numero de veces que ha regresado
	public int count;

	//vector de direccion
	public static float dirx;
	public static float diry;

	//Movido
	public static bool movido;
	public float fmover;
	public float fvolver;
	public static string direccion = string.Empty;

	public static ControlSonidoMop sonidomop;

	//variable del estado de los sprites
	public int estado;

	// Animacion de la escoba
	public Animator animescoba;

	// Use this for initialization
	void Start () {
		fmover = fvolver = 0;

		movido = false;
		numrota = 0;
		dirx = 0;
		lugar = true;
		sonidomop = GetComponent<ControlSonidoMop>();
		diry = 0;
	}
	
	// Update is called once per frame
	void Update () {
		rote(); 
	}
	/// <summary>
	/// Rota el objeto cuando rot es true
	/// </summary>
	void rote()
	{
		// Si rotacion es true -> la escoba se mueve al lugar de limpiar
		if (rot)
		{
			// count indica que la variable rot llegó con true 1 vez
			count = 1;
			//Si la direccion es izquierda
            if (direccion.Equals("izquierda"))
			{
				// Aumenta el numero de rotaciones
				numrota += 1;
				// Mueve la escoba al lugar
				if (!movido) {
					mover ();
				} else {
					// rota la escoba
					transform.Rotate (new Vector3 (0, 0, 75) * Time.deltaTime);
				}
			} else {
				numrota += 1;
				// Mueve la escoba al lugar
                if (!movido)
                {
					mover ();
				} 
				else
				{
					// rota la escoba
					transform.Rotate (new Vector3 (0, 0, -75) * Time.deltaTime);	
				}
			}

			// Parada
			if(objetivo == null)
			{
				rot = false;
			}
			// Transform.rotation is a quaternion, so z here is sin(angle/2); 0.2 stops the sweep
			// at roughly 23 degrees either way.
			if(transform.rotation.z > 0.2 || transform.rotation.z < -0.2)
			{
				rot = false;
			}

		} else {
			// Si rot llego con true -> regresa la escoba a el lugar original
			if (count == 1) {

				// Si la direccion es derecha, decrementa indicando que se regresa la direccion de la rotacion
				if (direccion.Equals("derecha"))
				{
					// numrota counts frames, not turns: each sweep frame adds one and each return
					// frame removes one, so zero means the broom has undone every sweep frame.
					numrota -= 1;
					// Mueve la escoba al lugar
                    if (!movido)
                    {
						volver ();
					} else {
						// rota la escoba
						transform.Rotate (new Vector3 (0, 0, 75) * Time.deltaTime);
					}

				} else {
					numrota -= 1;
					// Mueve la escoba al lugar
                    if (!movido)
                    {
						volver ();
					} else {
						// rota la escoba
						transform.Rotate (new Vector3 (0, 0, -75) * Time.deltaTime);
					}

				}

			}

			// Cuando la escoba este en su posicion original:
			if (numrota == 0) {
				// Indica que ya regreso 1 vez
				if (count != 0) 
				{
					sonidomop.DetenerSonido();
					// Pasa al estado idle
					animescoba.SetInteger ("estado", 0);
					// Rest spot is screen centre, 40% of the screen height below the bottom edge,
					// at depth 11.82083 from the camera.
					transform.position = 
						Camera.main.ScreenToWorldPoint (new Vector3 (Screen.width / 2, -Screen.height * 0.4f, 11.82083f));
					objetivo = null;
					lugar = true;
					numrota = 0;
					transform.rotation = Quaternion.identity;
					fmover = 0;
					fvolver = 0;
					movido = false;
				}
				// Reinicia el contador
				count = 0;
				// Reached even when count was already 0, so lugar is forced back to true on every
				// idle frame.
				if(!lugar)
				{
					lugar = true;
				}
			}
		}

	}
	/// <summary>
	/// Mover la escoba
	/// </summary>
	void mover()
	{
		Debug.Log ("Direcion x: " + dirx + " Direccion y: " + diry);
		// Travel lasts about 0.18 seconds at 12 units per second along (dirx, diry); a zero diry
		// skips travel and sets movido at once, so the broom only tilts.
		if (fmover <= 0.18 && diry != 0) {
			// Vector de direccion cuando la escoba rota
			transform.position += new Vector3 (dirx, diry, 0) * 12 * Time.deltaTime;
			// Aumento de frames
			fmover += Time.deltaTime;

			// Movimiento casi vertical
			if (dirx < 0.13 && dirx > -0.13) {
				// Near-vertical travel, with |dirx| under 0.13, uses state 3 whatever the side.
				animescoba.SetInteger ("estado", 3);
			} else if (direccion.Equals("izquierda")) {
				// Cambio la animacion al segundo estado cuando se mueve
				animescoba.SetInteger ("estado", 1);
			} else {
				// Cambio la animacion al segundo estado cuando se mueve
				animescoba.SetInteger ("estado", 2);
			}

		} else {
			movido = true;
		}
	}
	/// <summary>
	/// Vuelve la escoba a su posicion original
	/// </summary>
	void volver()
	{
		// The return subtracts the same direction vector, but fvolver restarts only at the rest
		// spot, so leftover from an earlier return shortens this one.
		if(fvolver <= 0.18 && diry != 0) {
			// Vector de direccion cuando la escoba rota
			transform.position -= new Vector3(dirx,diry,0) * 12 * Time.deltaTime;
			// Aumento de frames
			fvolver += Time.deltaTime;
            // The return uses the mirrored animation state of the outward move.
            if (direccion.Equals("izquierda"))
			{
				// Cambio la animacion al segundo estado cuando se mueve
				animescoba.SetInteger ("estado", 2);
			}
			else
			{
				// Cambio la animacion al segundo estado cuando se mueve
				animescoba.SetInteger ("estado", 1);

			}
			print("direccion Volviendo " + direccion);
		} else {
            // movido is left true from the outward trip, so this branch is reached only after the
            // reset clears it.
            movido = true;
		}
	}
}
