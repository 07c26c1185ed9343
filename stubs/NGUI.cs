// Stand-in for the NGUI widgets that the scripts use: a sprite's name and a label's text, with nothing drawn.
using UnityEngine;

public class UISprite : MonoBehaviour {
	public string spriteName;
}

public class UILabel : MonoBehaviour {
	public string text;
}
