/*
 * Mop sound of the broom. The AudioSource on the broom plays while the broom is out (rotar.rot),
 * and rotar calls DetenerSonido when the broom is back at rest.
 */
using UnityEngine;

public class ControlSonidoMop : MonoBehaviour {

    void Update () {
        //la escoba sale: suena el mocho
        if (rotar.rot && !audio.isPlaying)
        {
            audio.Play();
        }
    }
    public void DetenerSonido()
    {
        audio.Stop();
    }
}
