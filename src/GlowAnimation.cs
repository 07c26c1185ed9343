/*
 * Makes a wing sprite pulse between its normal and glowing images twenty times, picking left or
 * right sprite names from isLeftWing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GlowAnimation : MonoBehaviour {
	
	public bool isLeftWing;
	
	// Use this for initialization
	void Start () {
		if(isLeftWing) {
			StartCoroutine(GlowWings("left-wing", "left-wing-glow"));
		} else {
			StartCoroutine(GlowWings("right-wing", "right-wing-glow"));
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private IEnumerator GlowWings(string normal, string withGlow) {
		UISprite wing = gameObject.GetComponent<UISprite>();
		for(int i = 0; i < 20; i++) {
			// Each cycle shows the normal sprite for 2 seconds, then the glow for 0.75 seconds at
			// a slightly larger scale.
			yield return new WaitForSeconds(2.0f);
			wing.spriteName = withGlow;
			gameObject.transform.localScale = new Vector3(193, 135, 1);
			yield return new WaitForSeconds(0.75f);
			wing.spriteName = normal;
			gameObject.transform.localScale = new Vector3(184, 125, 1);
		}
	}
}
