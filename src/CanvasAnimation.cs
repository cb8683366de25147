/*
 * Switches the canvas Animator between its "in" and "out" states and shows comeOut or comeIn to
 * match. Every enable plays "out" unless the Tutorial pref equals 4.
 */
using UnityEngine;

public class CanvasAnimation : MonoBehaviour {


	public GameObject comeOut;
	public GameObject comeIn;

	private bool animationInDone;
	private bool animationOutDone;


	void OnEnable(){
		if (PlayerPrefs.GetInt ("Tutorial") != 4) {
						playAnimationOut ();
				}
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void comeOutAnimationDone(){
		animationInDone = true;
	}

	public void comeInAnimationDone(){
		animationOutDone = true;
	}

	/// <summary>
	/// Both bools are set together so only one state flag is true; comeOut shows while "in" plays
	/// and comeIn while "out" plays.
	/// </summary>
	public void playAnimationIn(){
		gameObject.GetComponent<Animator> ().SetBool ("in", true);
		gameObject.GetComponent<Animator> ().SetBool ("out", false);
		comeOut.SetActive (true);
		comeIn.SetActive(false);
	}

	public void playAnimationOut(){
		gameObject.GetComponent<Animator> ().SetBool ("in", false);
		gameObject.GetComponent<Animator> ().SetBool ("out", true);
		comeOut.SetActive (false);
		comeIn.SetActive(true);
	}
}
