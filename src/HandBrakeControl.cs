using UnityEngine;

public class HandBrakeControl : MonoBehaviour {

	public GameObject HActive, HInactive;

	// Use this for initialization
	void Start () {
		HActive.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Swaps which of the two icons shows; if neither is active, nothing changes.
	/// </summary>
	public void shift(){
		if(HActive.activeSelf){
			HActive.SetActive (false);
			HInactive.SetActive (true);
		}else if(HInactive.activeSelf){
			HInactive.SetActive (false);
			HActive.SetActive (true);
		}
	}
}
