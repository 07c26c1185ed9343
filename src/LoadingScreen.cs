using UnityEngine;
using System.Collections;

public class LoadingScreen : MonoBehaviour {

	public GameObject hud;
	public float destroyDuration = 1f;
	// Use this for initialization
	void Start () {
		hud.SetActive(false);
		StartCoroutine(DestroyLoadingScreen());
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Re-enables the hud before Destroy, since the coroutine stops once this object is gone.
	/// </summary>
	IEnumerator DestroyLoadingScreen(){
		yield return new WaitForSeconds(destroyDuration);
		hud.SetActive(true);
		Destroy(gameObject);
	}
}
