/*
 * Hides Driver while this object is enabled and shows it again on disable.
 */
using UnityEngine;

public class DashCam : MonoBehaviour {

    public GameObject Driver;

	// Use this for initialization

    void OnEnable() {
        Driver.SetActive(false);
    }

    void OnDisable() {
        Driver.SetActive(true);
    }

	void Update () {
	
	}
}
