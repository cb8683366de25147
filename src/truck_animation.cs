/*
 * Reacts to trigger contacts by tag. Start hides the level-complete object and the end camera. The
 * checkpoint2 and dropcube tags each destroy the trigger, show the end camera, blend in "Take
 * 001", freeze the bus and show a snow object. A coroutine then resumes the bus after four
 * seconds. The endcube3 tag shows level-complete at once.
 */
using UnityEngine;
using System.Collections;

public class truck_animation : MonoBehaviour {
	public AnimationClip upanim,downanim;
	public GameObject bus,lifter,snow2,snow28,levelComplete,endcam,snow_cube,snow_cube2;
	// Use this for initialization
	void Start () {
		levelComplete.SetActive (false);
		endcam.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider other)
	{
				if (other.tag == "checkpoint2") {
			
						// Destroying the trigger object means this sequence cannot start again
						// from that same object.
						Destroy (other.gameObject);
						endcam.SetActive (true);
						animation.Blend ("Take 001");
						snow_cube.SetActive (false);
						snow_cube2.SetActive (false);
						bus.rigidbody.isKinematic = true; 
						snow2.SetActive (true);
						StartCoroutine (CompleteLevel ());
						
					
				}
		else if (other.tag == "endcube3") {
			Debug.Log("elribex");
			levelComplete.SetActive (true);

			
		}
				else if (other.tag == "dropcube") {
						
						Destroy (other.gameObject);
						endcam.SetActive (true);
						animation.Blend ("Take 001");
						snow_cube.SetActive (false);
						bus.rigidbody.isKinematic = true; 
						snow28.SetActive (true);
						StartCoroutine (EndDrop ());
						
			
		}
			
	}
	IEnumerator EndDrop()
	{
		Debug.Log("Before Waiting 2 seconds");
		// After four seconds the bus rigidbody stops being kinematic and the end camera turns off.
		yield return new WaitForSeconds(4);
		
		bus.rigidbody.isKinematic = false; 
		endcam.SetActive (false);
	}
	IEnumerator CompleteLevel()
	{
		Debug.Log("Before Waiting 2 seconds");
		// Unlike EndDrop, this leaves the end camera on. After four seconds it shows
		// levelComplete, resumes bus physics and hides snow_cube2.
		yield return new WaitForSeconds(4);
			levelComplete.SetActive (true);

		
		bus.rigidbody.isKinematic = false; 
		snow_cube2.SetActive (false);
	}
	
	
}
