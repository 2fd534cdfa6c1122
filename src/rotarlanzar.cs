using UnityEngine;

public class rotarlanzar : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Spins about the x axis at 400 degrees per second, independent of frame rate.
		transform.Rotate(new Vector3(2,0,0) * Time.deltaTime * 200);
	}
}
