/*
 * Reveals the label's starting text one character every 0.075 seconds, playing the attached audio
 * once per character.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class TextAnimation : MonoBehaviour {
	public string Text;
	public Text MyText;
	// Use this for initialization
	void Start () {
		// Saving the text before clearing the label lets the coroutine append it back one
		// character at a time.
		Text = MyText.text;
		MyText.text = string.Empty;
		StartCoroutine (StartTextAnimation ());
		this.audio.volume=0.1f;
	}
	IEnumerator StartTextAnimation(){
		for (int i =0; i<Text.Length; i++) {

						MyText.text += Text [i];
						this.audio.Play ();
						yield return new WaitForSeconds (0.075f);

			
						
		}}
	
	// Update is called once per frame
	void Update () {
		
	}

}
