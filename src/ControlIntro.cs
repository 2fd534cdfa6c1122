/*
 * Switches to the scene named juego whenever CargaPantalla is called; Start and Update do nothing.
 */
using UnityEngine;

public class ControlIntro : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void CargaPantalla()
    {
       
        Application.LoadLevel("juego");
        }
    
}
