/*
 * Stores each bullet sprite's starting position, then a coroutine loops forever, relaunching a
 * random number of bullets from the front of the array, one every 0.9 seconds, each from its start
 * x at a random height.
 */
using UnityEngine;
using System.Collections;

public class BulletAnimation : MonoBehaviour {

	public UISprite[] bullets;
	private float time;
	private Vector3[] originalPositions;
	private int waitFactor;
	
	// Use this for initialization
	void Start () {
		time = Time.time - 2;
		originalPositions = new Vector3[bullets.Length];
		for (int i = 0; i < bullets.Length; i++) {
			originalPositions[i] = bullets[i].transform.localPosition;
		}
		StartCoroutine(AnimateBullet());
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	IEnumerator AnimateBullet()
	{
		while(true)
		{
			yield return new WaitForSeconds(1f);
			// Integer Random.Range excludes the max: with 20 bullets this yields 12 to 19.
			int randomNo = Random.Range(12, bullets.Length);
			for (int i = 0; i < randomNo; ++i) {
				bullets[i].transform.localPosition = originalPositions[i];
				bullets[i].transform.localPosition = new Vector3(bullets[i].transform.localPosition.x, Random.Range (-300, 300), bullets[i].transform.localPosition.z);
				iTween.MoveTo (bullets[i].gameObject, iTween.Hash ("x", 3f, "time", 12f));
				yield return new WaitForSeconds(0.9f);
			}
		}
	}
}
