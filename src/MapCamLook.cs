/*
 * Each frame keeps this camera's own x and z rotation but copies the yaw of the object named
 * "Bus".
 */
using UnityEngine;

public class MapCamLook : MonoBehaviour {

	public Transform target;
	Transform cam;

	void Awake() {
		cam = transform;
		target = GameObject.Find ("Bus").transform;
	}
	
	
	void Update() {
		transform.localEulerAngles = new Vector3 (cam.localEulerAngles.x,target.localEulerAngles.y,cam.localEulerAngles.z);
		transform.position = new Vector3 (cam.position.x, cam.position.y, cam.position.z);

	}
}
