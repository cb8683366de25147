using UnityEngine;
using UnityEngine.UI;

public class ParkingFiller : MonoBehaviour {
	public Image FillerImage;
	float speed = 3f;
	// Use this for initialization
	void Start () {
	
	}



	void Awake () {
		Debug.Log ("Fill Ammount" + FillerImage.fillAmount);
		// The fill starts empty whatever the image was saved with.
		FillerImage.fillAmount = 0.0f;
	}
	
	// Update is called once per frame
	void Update () {


	}


}
