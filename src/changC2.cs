/*
 * Applies a colour, given as a hex string, to this object's material whenever the static change2
 * flag is 1. Start first switches the material to a reflective shader.
 */
using UnityEngine;
using System.Globalization;

public class changC2 : MonoBehaviour
{

	private Renderer render;
	public static int change2 = 0;
	public static string hexstring2;

	void Start ()
	{
		render = GetComponent<Renderer> ();
		render.sharedMaterial.shader = Shader.Find ("Legacy Shaders/Reflective/Bumped Diffuse");
	}

	void Update ()
	{
		if (change2 == 1) {
			// hexstring2 must begin with six hex digits in RRGGBB order; for example, FF8000 gives
			// 255, 128 and 0.
			byte R = byte.Parse (hexstring2.Substring (0, 2), NumberStyles.HexNumber);
			byte G = byte.Parse (hexstring2.Substring (2, 2), NumberStyles.HexNumber);
			byte B = byte.Parse (hexstring2.Substring (4, 2), NumberStyles.HexNumber);
			// sharedMaterial changes every renderer that uses this material.
			render.sharedMaterial.SetColor ("_Color", new Color32 (R, G, B, 255));
			render.sharedMaterial.SetColor ("_ReflectColor", new Color32 (R, G, B, 255));
			// Clearing the flag applies each colour once.
			change2 = 0;
		}
	}


}
