// Stand-in for the Fisheye camera image effect: it holds the strengths that FishEyeEffect sets; no image is bent.
using UnityEngine;

public class Fisheye : MonoBehaviour {
	public float strengthX;
	public float strengthY;
}
