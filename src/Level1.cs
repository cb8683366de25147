using UnityEngine;
using System.Collections;

public class Level1 : MonoBehaviour {

	public GameObject MainCamera;
	// Use this for initialization
	void Start () {
		// Looked up by name, so the scene object must be called MainCamera exactly.
		MainCamera = GameObject.Find("MainCamera"); //Finding Main Camera from our heirarchy


	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	IEnumerator ShowGameOverDialog(float delay) { //Level Faild Delay
		yield return new WaitForSeconds(3);
	}
}
