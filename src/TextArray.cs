/*
 * Types out a Text component's existing string one letter at a time. After a 0.1 second delay, it
 * captures and clears the text. A coroutine then appends one character, waits one frame, and then
 * waits letterPause seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class TextArray : MonoBehaviour {
	
	public float letterPause = 0.1f;
	string message;
	
	Text textComp;
	
	void Start () {
		Invoke("t1", 0.1f);
	}
	private void t1()
	{
		textComp = GetComponent<Text>();
		message = textComp.text;
		textComp.text = "";
		StartCoroutine(TypeText());
		
	}
	void Update () {
	
	}
	IEnumerator TypeText() {
		foreach(char letter in message.ToCharArray()) {
			textComp.text += letter;
			yield return 0;
			yield return new WaitForSeconds(letterPause);
			
		}
	}
}
