using UnityEngine;

public class GarageBikeRotate : MonoBehaviour {

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
            // Spins the bike on its vertical axis at 100 degrees per second, whatever the frame
            // rate.
            transform.Rotate (0, Time.deltaTime * 100, 0);
	}
}
