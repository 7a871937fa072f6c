using UnityEngine;

public class ChangeColor : MonoBehaviour
{

	private Renderer render;
	/// <summary>
	/// Set change to 1 to paint this renderer's material red. The colour is applied on the next
	/// frame and the flag resets.
	/// </summary>
	public static int change = 0;

	void Start ()
	{
		render = GetComponent<Renderer> ();
	}

	void Update ()
	{
		if (change == 1) {
			render.sharedMaterial.SetColor ("_Color", Color.red);
			change = 0;
		}
	}


}
