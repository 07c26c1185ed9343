/*
 * Oscillates the main camera's Fisheye strengths: Start keeps the configured values as limits and
 * zeroes them, then FixedUpdate steps each axis by 0.02 toward its limit and back toward zero.
 */
using UnityEngine;

public class FishEyeEffect : MonoBehaviour {

	private Fisheye fisheye;
	private float maxX;
	private float maxY;
	private float addingFactorX = -0.02f;
	private float addingFactorY = -0.02f;
	private float time;

	void  Start (){
		fisheye = GameObject.FindWithTag("MainCamera").GetComponent(typeof(Fisheye)) as Fisheye;
		maxX = fisheye.strengthX;
		maxY = fisheye.strengthY;
		fisheye.strengthX = 0.0f;
		fisheye.strengthY = 0.0f;
		this.time = Time.time;
	}
	
	void FixedUpdate () {
		// Steps at most once per 0.02 seconds of game time.
		if(Time.time > this.time+0.02f){
			fisheye.strengthX += (addingFactorX);
			fisheye.strengthY += (addingFactorY);
			// Reaching the limit turns the step positive; reaching zero turns it negative again.
			if(fisheye.strengthX <= maxX){
				addingFactorX = 0.02f;
			}
			else if(fisheye.strengthX >= 0.0f){
				addingFactorX = -0.02f;
			}
			if(fisheye.strengthY <= maxY){
				addingFactorY  = 0.02f;
			}
			else if(fisheye.strengthY >= 0.0f){
				addingFactorY  = -0.02f;
			}
			this.time = Time.time;
		}
	}
}
