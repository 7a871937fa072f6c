using UnityEngine;

public class RotateR : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Spins about the local X axis at 100 degrees per second, independent of frame rate.
		transform.Rotate (Time.deltaTime * 100, 0, 0);
	}
}
