/*
 * Slides the object through a row of points to its right with iTween once a start delay has
 * passed, then snaps it back and repeats; dummy copies destroy themselves after one pass.
 */
using UnityEngine;

public class FogAnimation : MonoBehaviour {
	public int totalPoints;
	public float jump;
	public int frameRate;
	public float waitForStart;
	public bool isDummy;
	
	private Vector3[] path;
	private float currentPathPercent = 0.00f;
    private float percentsPerSecond = 0.2f;
	private float distance;
	private int count = 0;
	private Vector3 initialPosition;
	private float time;
	
	// Use this for initialization
	void Start () {
		time = Time.time;
		initialPosition = gameObject.transform.position;
		
		distance = jump;
        path = new Vector3[totalPoints];
        for (int i = 0; i < totalPoints; ++i) {
            // Points sit jump apart from one jump right; jump 2 and totalPoints 3 give x+2, x+4,
            // x+6, z forced to 0.
            path[i] = new Vector3(transform.position.x + distance, gameObject.transform.position.y, 0);
            distance += jump;
        }
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.time > (time + waitForStart)) {
			// A pass lasts totalPoints times frameRate Update calls, so its length is counted in
			// frames, not seconds.
			if(count < (totalPoints * frameRate)) {
				AnimateFog();
			} else {
				gameObject.transform.position = initialPosition;
				count = 0;
				currentPathPercent = 0.0f;
				if(isDummy) {
					Destroy(gameObject);
				}
			}
			count++;
		}
	}
	
	private void AnimateFog() {
	    currentPathPercent += percentsPerSecond * Time.deltaTime;
        iTween.PutOnPath(gameObject, path, currentPathPercent);
	}
}
