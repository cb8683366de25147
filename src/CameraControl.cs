/*
 * Lets another script switch this camera control off by disabling it.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour {

	public void disableCameraControl() {
		enabled = false;
	}
}
