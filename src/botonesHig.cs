/*
 * Game-over menu. Start lays out the Hall of Fame, My High Scores, Play Again, Arcade, Survival
 * and Facebook buttons as screen fractions, caches their rects and hides the two mode buttons.
 * Each frame botones tests the touch or mouse position against those rects: presses swap in
 * pressed art, Hall of Fame and My High Scores call subirpuntuacion on release, and Facebook calls
 * ControlFacebook. Releasing Play Again swaps it for the mode buttons, and choosing a mode sets
 * the static flags on touchintro and reloads the game scene.
 */
using UnityEngine;

public class botonesHig : MonoBehaviour {
     public Rect hallof;
     public Rect myhs;
     public Rect playagain;
     Rect ArcadeRect;
     Rect SurvivalRect;
     public ControlFacebook controlface;
     public Vector2 mouse;
     public subirpuntuacion subir;
     public GUITexture HOF;
     public GUITexture MHS;
     public GUITexture PA;
     public GUITexture Survival;
     public GUITexture Arcade;
     public GUITexture facebook;
     public Texture HOFsinpulsar;
     public Texture HOFpulsado;
     public Texture MHSsinpulsar;
     public Texture MHSpulsado;
     public Texture PApulsado;
     public Texture PAsinpulsar;
     /// <summary>
     /// False until Play Again is released, and it never goes back to false in this component.
     /// </summary>
     bool isplayagain;
	// Use this for initialization
	void Start () 
    {
        // Example on a 1080x1920 screen: this button sits at x 108, y 460.8 and is 324 wide by
        // 230.4 high, in pixels.
        HOF.pixelInset = new Rect(Screen.width * 0.1f, Screen.height * 0.24f, Screen.width * 0.3f, Screen.height * 0.12f);
        MHS.pixelInset = new Rect(Screen.width * 0.6f, Screen.height * 0.24f, Screen.width * 0.3f, Screen.height * 0.12f);
        PA.pixelInset = new Rect(Screen.width * 0.35f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f);
        Arcade.pixelInset = new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f);
        Survival.pixelInset = new Rect(Screen.width * 0.6f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f);
        facebook.pixelInset = new Rect(Screen.width * 0.2f, Screen.height * 0.73f, Screen.width * 0.6f, Screen.height * 0.06f);
        hallof =HOF.pixelInset;
        myhs = MHS.pixelInset;
        playagain = PA.pixelInset;
        ArcadeRect = Arcade.pixelInset;
        SurvivalRect = Survival.pixelInset;
        Arcade.enabled = false;
        Survival.enabled = false;
        // Fetched from the main camera, so the camera must carry the ControlFacebook component.
        controlface = Camera.main.GetComponent<ControlFacebook>();
	}
	
	// Update is called once per frame
	void Update () 
    {
        botones();
        
	}
    void botones() 
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) 
        {
            // Reads the first touch on every frame that has one.
            if (Input.touchCount == 0) return;
            mouse = new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y);
            if (hallof.Contains(mouse) && Input.GetTouch(0).phase.Equals(TouchPhase.Began))
            {
                HOF.texture = HOFpulsado;
            }
            else if (hallof.Contains(mouse) && Input.GetTouch(0).phase.Equals(TouchPhase.Ended))
            {
                HOF.texture = HOFsinpulsar;
                subir.seleccionartop();
            }
            else if (myhs.Contains(mouse) && Input.GetTouch(0).phase.Equals(TouchPhase.Began))
            {
                MHS.texture = MHSpulsado;
            }
            else if (myhs.Contains(mouse) && Input.GetTouch(0).phase.Equals(TouchPhase.Ended))
            {
                MHS.texture = MHSsinpulsar;
                subir.cargarLocal();
            }

            // This rect is read live from the GUITexture, not from a cached copy.
            if (facebook.pixelInset.Contains(mouse) && Input.GetTouch(0).phase.Equals(TouchPhase.Began))
            {
                controlface.ClickBoton();
            }
            else if (playagain.Contains(mouse) && Input.GetTouch(0).phase.Equals(TouchPhase.Began))
            {
                PA.texture = PApulsado;
            }
            else if (!isplayagain)
            {
                if (playagain.Contains(mouse) && Input.GetTouch(0).phase.Equals(TouchPhase.Ended))
                {
                    PA.texture = PAsinpulsar;
                    isplayagain = true;
                    PA.enabled = false;
                    Arcade.enabled = true;
                    Survival.enabled = true;

                }
            }
            else if (ArcadeRect.Contains(mouse) && Input.GetTouch(0).phase.Equals(TouchPhase.Began))
            {
                // playAgain tells the intro scripts to skip the tutorial and splash. modoJuego 1
                // selects Arcade.
                touchintro.playAgain = true;
                touchintro.modoJuego=1;
                // On touch, a mode starts on the press, while the pointer branch below starts it
                // on the release.
                Application.LoadLevel("juego");


            }
            else if (SurvivalRect.Contains(mouse) && Input.GetTouch(0).phase.Equals(TouchPhase.Began))
            {
                touchintro.playAgain = true;
                touchintro.modoJuego=2;
                Application.LoadLevel("juego");


            }
            else 
            {
                // A release that reaches this branch restores the idle art, with each texture
                // guarded by a rect test.
                if (!hallof.Contains(mouse) && Input.GetTouch(0).phase.Equals(TouchPhase.Ended))
                {
                    HOF.texture = HOFsinpulsar;
                }
                if (!myhs.Contains(mouse) && Input.GetTouch(0).phase.Equals(TouchPhase.Ended))
                {
                    MHS.texture = MHSsinpulsar;
                }
                if (!playagain.Contains(mouse) && Input.GetTouch(0).phase.Equals(TouchPhase.Ended))
                {
                    PA.texture = PAsinpulsar;
                }
            
            }
            // The mouse that the engine simulates from this touch must not press the buttons again.
            return;
        }
        else 
        {
            // Non-touch platforms read the mouse position.
            mouse = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        }
        
        // This block runs on non-touch platforms only.
        if (hallof.Contains(mouse)) 
        {
            if (Input.GetMouseButtonDown(0)) 
            {
                HOF.texture = HOFpulsado;
            }
        }

        // The share action fires on the button-down frame. Everything else in the chain waits for
        // the release.
        if (facebook.pixelInset.Contains(mouse) && Input.GetMouseButtonDown(0)) 
        {
            controlface.ClickBoton();
        }
        else if (hallof.Contains(mouse) && Input.GetMouseButtonUp(0)) 
        {
            HOF.texture = HOFsinpulsar;
            subir.seleccionartop();
        }
        else if (myhs.Contains(mouse) && Input.GetMouseButtonDown(0)) 
        {
            MHS.texture = MHSpulsado;
        }
        else if (myhs.Contains(mouse) && Input.GetMouseButtonUp(0))
        {
            MHS.texture = MHSsinpulsar;
            subir.cargarLocal();
        }
        else if (playagain.Contains(mouse) && Input.GetMouseButtonDown(0))
        {
            PA.texture = PApulsado;
        }
        else if (!isplayagain)
        {
            if (playagain.Contains(mouse) && Input.GetMouseButtonUp(0))
            {
                isplayagain = true;
                PA.enabled = false;
                Arcade.enabled = true;
                Survival.enabled = true;

            }
        }
        else if(ArcadeRect.Contains(mouse) && Input.GetMouseButtonUp(0))
        {
            // Sets the same static flags as the touch branch before reloading the game scene.
            touchintro.playAgain = true;
            touchintro.modoJuego =1;
            Application.LoadLevel("juego");

        }
        else if (SurvivalRect.Contains(mouse) && Input.GetMouseButtonUp(0))
        {
            touchintro.playAgain = true;
            touchintro.modoJuego = 2;
            Application.LoadLevel("juego");

        }
        else
        {
            if (!hallof.Contains(mouse) && Input.GetMouseButtonUp(0)) 
            {
                HOF.texture = HOFsinpulsar;
            }
            if (!myhs.Contains(mouse) && Input.GetMouseButtonUp(0)) 
            {
                MHS.texture = MHSsinpulsar;
            }
            if (!playagain.Contains(mouse) && Input.GetMouseButtonUp(0)) 
            {
                PA.texture = PAsinpulsar;
            }
            
            
            }
        }
    
}
