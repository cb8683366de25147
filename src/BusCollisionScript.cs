/*
 * When a trigger named "Stand Target" is entered, destroys it and, if it was its parent's last
 * child, activates animatedCamera and moves this object above the parent.
 */
using UnityEngine;

public class BusCollisionScript : MonoBehaviour {
	public GameObject animatedCamera;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter (Collider other) {
		print ("Bus Collision Script");
		Transform parent = null;
		if (other.transform.name.Equals ("Stand Target")) {
			parent = other.transform.parent;
			Destroy (other.gameObject, 0f);
		}
		// Destroy takes effect at frame end, so childCount still counts the target here; 1 means
		// it was the last child.
		if (parent != null && parent.childCount == 1) {
			animatedCamera.SetActive (true);
			transform.position = new Vector3 (parent.position.x, transform.position.y, parent.position.z);
		}

	}
}
