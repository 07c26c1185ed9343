using UnityEngine;
using System.Collections;

public class TypeWriterScript : MonoBehaviour {

	private const float letterDelay = 0.02f;
	private int messageCount;

	// Types the message into the UILabel on this object one letter at a time; a new message
	// replaces one still being typed.
	public void displayInstruction (string message) {
		StartCoroutine(TypeMessage(message, ++messageCount));
	}

	IEnumerator TypeMessage (string message, int number) {
		UILabel label = GetComponent<UILabel>();
		label.text = "";
		foreach(char letter in message) {
			if(number != messageCount) {
				yield break;
			}
			label.text += letter;
			yield return new WaitForSeconds(letterDelay);
		}
	}
}
