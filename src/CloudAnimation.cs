/*
 * Moves the object leftward along a row of points built once at start, each jump further from
 * startPointX at the object's starting height. After totalPoints*frameRate frames it is destroyed
 * if isDummy, otherwise snapped back to restart.
 */
using UnityEngine;

public class CloudAnimation : MonoBehaviour {

	float percentsPerSecond = 0.2f;
	Vector3[] path;
	float currentPathPercent;

	public float startPointX;
	public int totalPoints;
	public float jump;
	float distance = 0;
	public int frameRate;
	int count;
	public bool isDummy;

	Vector3 initialPosition;

	void Start () {

		initialPosition = gameObject.transform.position;
		distance = jump;

		path = new Vector3[totalPoints];
		for (int i=0; i<totalPoints; i++) {
			// With startPointX 10 and jump 2, points are x = 8, 6, 4, …
			path[i] = new Vector3(startPointX - distance, gameObject.transform.position.y, 0.0f);
			distance += jump;
		}
	}

	void Update () {

		// The cycle ends by frame count, while path progress grows with elapsed time.
		if (count < totalPoints*frameRate) {
			AnimateClouds ();
		} else	if (isDummy) {
				Destroy (gameObject);
		} else {
			gameObject.transform.position = initialPosition;
			count = 0;
			currentPathPercent = 0;
		}
		count++;
	}

	void AnimateClouds () {

		currentPathPercent += percentsPerSecond * Time.deltaTime;
		iTween.PutOnPath(gameObject, path, currentPathPercent);
	}
}
