/*
 * Opens the gate through its Animator when anything enters the trigger, unless the GateExit pref
 * is 2 or more. The Enter flag is cleared two seconds after anything leaves.
 */
using UnityEngine;
using System.Collections;

public class GateOpen : MonoBehaviour {
	public Animator gateAnim;
	public GameObject gate;
	int exit;
	// Use this for initialization
	void Start () {
		gateAnim = gate.GetComponent<Animator>();
		// The Animator stays off until the first qualifying entry, so the gate holds still before
		// that.
		gateAnim.enabled = false;
		exit = PlayerPrefs.GetInt ("GateExit");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		exit = PlayerPrefs.GetInt ("GateExit");
		if(exit<2){
			gateAnim.enabled = true;
			gateAnim.SetBool ("Enter",true);
		}
	
	}

	void OnTriggerExit(Collider other){
		StartCoroutine ("wait");
	}

	IEnumerator wait(){
		yield return new WaitForSeconds (2);
		gateAnim.SetBool ("Enter",false);
	}
}
