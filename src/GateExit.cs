using UnityEngine;

public class GateExit : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		// Any collider entering marks the exit as reached by storing 3.
		PlayerPrefs.SetInt ("GateExit", 3);
	}
}
