/*
 * Switches the on-screen controls between the Buttons and Steering objects, with Buttons hidden at
 * start. It sets sbutton's sprite to match the scheme now shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlShiftScript : MonoBehaviour {
		public GameObject Buttons;
		public GameObject Steering;
		public Sprite sbuttons;
		public Sprite ssteering;
		public Button sbutton;
		// Use this for initialization
		void Start () {
				Buttons.SetActive (false);
		
		}
	
		// Update is called once per frame
		void Update () {
	
		}

		public void shift(){
				if (Buttons.activeSelf) {
						Buttons.SetActive (false);
						Steering.SetActive (true);
						sbutton.image.overrideSprite = ssteering;
				} else if (Steering.activeSelf) {
						Buttons.SetActive (true);
						Steering.SetActive (false);
						sbutton.image.overrideSprite = sbuttons;
				}
		}
}
