/*
 * Shows or hides this power-up by switching its SpriteRenderer and Animator on or off together.
 * The object is never destroyed, and both components are fetched again on each call.
 */
using UnityEngine;

public class PowerUpScript : MonoBehaviour {
    SpriteRenderer miSprite;
    Animator miAnimator;
    public void Desactivar()
    {
        miSprite = this.gameObject.GetComponent<SpriteRenderer>();
        miAnimator = this.gameObject.GetComponent<Animator>();
        miSprite.enabled = false;
        miAnimator.enabled = false;
    
    
    }
    public void activar()
    {
        miSprite = this.gameObject.GetComponent<SpriteRenderer>();
        miAnimator = this.gameObject.GetComponent<Animator>();
        miSprite.enabled = true;
        miAnimator.enabled = true;
    }
    
	
}
