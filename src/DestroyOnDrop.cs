/*
 * Ends the game when this object leaves the trigger named "Road" and does not re-enter it within
 * 2.5 seconds. Exiting sets Blast and starts Timer, and re-entering clears Blast and stops the
 * coroutines. On timeout every Control object is hidden, gameOverDialog is shown and the bus
 * Rigidbody is frozen.
 */
using UnityEngine;
using System.Collections;

public class DestroyOnDrop : MonoBehaviour {

	bool Blast = false;
	public GameObject DeathSound;
	public GameObject gameOverDialog;
	GameObject bus;
	public GameObject[] Control;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name	==	"Road") {
			Blast = false;
			// StopAllCoroutines also cancels a ShowGameOverDialog that is still waiting its 0.1 s.
			StopAllCoroutines();
			Debug.Log("Entered");
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.name	==	"Road") {
			Blast = true;
			StartCoroutine("Timer");
			Debug.Log("Exited");
		}
	}

	IEnumerator Timer() {
		yield return new WaitForSeconds(2.5f);
		if(Blast){
			// The bus is looked up by name, so the scene needs an object called "Bus" with a
			// Rigidbody.
			bus = GameObject.Find("Bus");
			StartCoroutine(ShowGameOverDialog(4.0f));
		}else{
			StopCoroutine("Timer");
		}
		
	}

	IEnumerator ShowGameOverDialog(float delay) {
		yield return new WaitForSeconds (0.1f);
		DisplayGameOver();
		bus.GetComponent<Rigidbody>().isKinematic = true;
	}

	public void DisplayGameOver()
	{
		for(int i=0;i<Control.Length;i++){
			Control[i].SetActive(false);
		}
		gameOverDialog.SetActive (true);
	}
}
