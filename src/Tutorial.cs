/*
 * Runs a one-time tutorial when a trigger is entered and the Tutorial pref is not 4. On entry it
 * freezes the bus, shows the panel and CamArrow, and disables the arrow buttons. Camrrow moves on
 * to DashArrow and re-enables the arrows. Dashrrow hides everything, unfreezes the bus and writes
 * 4, so later runs skip the tutorial. Both handlers require tuto, which only the trigger sets, so
 * calls made before it do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour {
	public GameObject CamArrow;
	public GameObject DashArrow;
	public GameObject TutorialPanel;
	public GameObject bus;
	public GameObject mainCamera;
	public bool tuto;
	public Animator button;
	public GameObject buttonG;
	public Animator arrow;
	public Animator board;
	public CanvasAnimation canvas;
	public Button[] arrows;


	void Awake(){
	}

	// Use this for initialization
	void Start () {
		button.enabled = false;
		arrow.enabled = false;
		CamArrow.SetActive (false);
		DashArrow.SetActive (false);
		TutorialPanel.SetActive (false);
		bus = GameObject.Find ("Bus");

	}

	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider other){
		if(PlayerPrefs.GetInt ("Tutorial")!= 4){
			for(int x=0; x<arrows.Length;x++){
				arrows[x].enabled = false;
			}
			button.enabled = true;
			tuto = true;
			TutorialPanel.SetActive (true);
			button.enabled = true;
			CamArrow.SetActive (true);
			bus.GetComponent<Rigidbody>().isKinematic = true;
		}
	}

	public void Camrrow(){
		print ("Tutorial entereed");

		if (PlayerPrefs.GetInt ("Tutorial")!= 4 && tuto == true) {
			print ("player prefs");
			// SendMessage calls disableCameraControl on any script on mainCamera, and Unity logs
			// an error if no script has it.
			mainCamera.SendMessage ("disableCameraControl");
			button.enabled = false;
			buttonG.transform.localScale = new Vector3 (0.547071f, 0.547071f, 1.094142f);
			for(int x=0; x<arrows.Length;x++){
				arrows[x].enabled = true;
			}
			CamArrow.SetActive (false);
			DashArrow.SetActive (true);
			arrow.enabled = true;
		}
	}

	public void Dashrrow(){

			if (PlayerPrefs.GetInt ("Tutorial")!= 4 && tuto == true) {
				DashArrow.SetActive (false);
				TutorialPanel.SetActive (false);
				arrow.enabled = false;
				bus.GetComponent<Rigidbody>().isKinematic = false;
				button.enabled = false;
			buttonG.transform.localScale = new Vector3 (0.547071f, 0.547071f, 1.094142f);
				PlayerPrefs.SetInt ("Tutorial", 4);
			}
	}

}
