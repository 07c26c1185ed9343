using UnityEngine;

public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour {

	// The scene's one T.
	public static T Instance {
		get { return FindObjectOfType<T>(); }
	}
}
