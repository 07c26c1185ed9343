/*
 * Keeps the target object's box collider switched off for delayDuration seconds after start, then
 * turns it back on from a coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DelayGameObject : MonoBehaviour {
	public GameObject gameObjectToDelay;
	public float delayDuration = 2;
	
	// Use this for initialization
	void Start () {
		StartCoroutine(EnableGameObject());
		// The coroutine only waits before its first step, so this disabling still lands before the
		// re-enable.
		gameObjectToDelay.GetComponent<BoxCollider>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private IEnumerator EnableGameObject() {
		yield return new WaitForSeconds(delayDuration);
		gameObjectToDelay.GetComponent<BoxCollider>().enabled = true;
	}
}
