/*
 * Clean target. touch claims the shared target slot in rotar when it is free, sets the mop's
 * facing direction and its vertical offset, and starts it moving. When the mop (tag "palo") enters
 * this trigger, the mop stops, a blue light adds 50 points and may raise the level, and the target
 * is destroyed.
 */
using UnityEngine;

public class activarmesh : MonoBehaviour {


    public GameObject escoba;
    public GameObject mochoescoba;
    SphereCollider myCollider;
    public int signivel = 250;
	// Use this for initialization
    void Awake()
    {
        // Found by name when the object is created, so these objects must already exist in the
        // scene.
        escoba = GameObject.Find("controlescoba");
        mochoescoba = GameObject.Find("controlmocho");
	}
	void Start () 
    {
        
        myCollider = transform.GetComponent<SphereCollider>();
        
	}
	
	// Update is called once per frame
	void Update () {
	}
    void touch() 
    {

        // rotar.lugar acts as a single shared slot, so only one target can be claimed until other
        // code frees it.
        if (rotar.lugar) //Mira si está disponible y mira si hay power up.
        {

            rotar.lugar = false; //lugar ocupado.
            myCollider.radius = 1.4f;//cambia el radio del nuevo objetivoa alcanzar.

            if (!rotar.rot) 
            {
                //direccion en la que el mocho va a mirar.
                if (transform.position.x < escoba.transform.position.x) 
                {
                    rotar.direccion = "izquierda";
                }
                else 
                {
                    rotar.direccion = "derecha";
                }

                rotar.objetivo = this.gameObject;//objetivo al que mirará el mocho.
                // Example: a target at y 2 with the mop at y 0 gives an offset of 1.1.
                float altura = (transform.position.y - mochoescoba.transform.position.y) * 0.55f;
                rotar.diry = altura;//para que se ajuste a los limite del plano en el que pasea el mocho.
                rotar.rot = true;//avisa de que el mocho se puede mover.
            }
            
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag.Equals("palo")) //si colisiona con el mocho se pone a disponible.
        {
            // Any mop contact shrinks the trigger from level 2 on, even when this is not the
            // current target. For example, level 4 gives a radius of 1.2.
            if (vida.nivel > 1) 
            {
                myCollider.radius = 1.4f - (0.05f * vida.nivel); //aumenta la dificultad cambiando el tamaño de de la colision cada nivel.
            }
            
            // Only the current target stops the mop and scores, and other spots the mop passes
            // through are left in place.
            if (rotar.objetivo == this.gameObject) 
            {
                rotar.rot = false;
                rotar.movido = false;
                if (this.gameObject.name.Equals("luzAzul(Clone)")) 
                {
                    vida.puntuacion += 50;
                    // With 50 points per light and signivel 250, the level goes up on every fifth
                    // light (250, 500 and so on).
                    if (vida.puntuacion > 0 && vida.puntuacion % signivel == 0) 
                    {
                        siguientenivel();
                    }
                }
                Destroy(this.gameObject);
            }

        }
    }
    void siguientenivel() 
    {
        vida.nivel += 1;
        controlador.jugar = false;//Pausa el controlador.
        controlador.tempo = 4f;//Tiempo de espera muestra del siguiente nivel.
        // Each level cuts the wait between power-ups by 0.2 seconds.
        controlador.espera -= 0.2f;//Decrementa el tiempo entre power ups.

    }
}
