/*
 * Runs a bus picker: a row of buses slides by 155 units per step with iTween, and a 1-based
 * selected index from 1 to 5 picks the bus shown. Unlocks are stored in PlayerPrefs as "Bus"+n
 * flags. A flag is set when XP reaches cost[n-1] or a rewarded video adds XP, and every flag is
 * set when a purchase succeeds. CheckForUnlock runs after each selection change. The isMovingBus
 * flag, cleared by the tween's oncomplete callback, blocks a second slide mid-move.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using SelteMex;

public class BusSelectionScript : MonoBehaviour, IUserIncentivizedCallback  {
	public GameObject buses;
	public GameObject rightButton;
	public GameObject leftButton;
	public GameObject backButton;
	public GameObject unlockAllButton;
	public GameObject watchVideoButton;
	public GameObject lockedImg;
	public UnityEngine.UI.Text XPText;
	public UnityEngine.UI.Text costText;

	/// <summary>
	/// Price in XP per bus, indexed from zero, so cost[0] belongs to bus 1.
	/// </summary>
	public int[] cost;

	private bool isMovingBus = false;
	/// <summary>
	/// The navigation buttons keep this between 1 and 5 by hiding the button at each end.
	/// </summary>
	private int selectedBusNum;


	void Awake() {
		// Defaults to bus 1 when nothing has been saved.
		selectedBusNum = PlayerPrefs.GetInt("Selected Bus", 1);

		if (selectedBusNum == 5) {
			rightButton.SetActive(false);
		} 

		else if (selectedBusNum == 1) {
			leftButton.SetActive(false);
		}
		
		if ( PlayerPrefs.GetInt("Bus3") == 1) {
			unlockAllButton.SetActive(false);
			lockedImg.SetActive(false);
		}
	}

	void Start() {
		int XP = PlayerPrefs.GetInt("XP", 0);
		XPText.text = XP.ToString("n0");

		for (int i = 1; i <= cost.Length; i++) {
			if (XP >= cost[i-1]) {
				PlayerPrefs.SetInt("Bus" + i, 1);
				// This can hide the lock for a bus other than the shown one; ShowSelectedBus runs
				// CheckForUnlock afterwards, which sets the lock image again for the selected bus.
				lockedImg.SetActive(false);
			}
		}

		ShowSelectedBus();
	}

	void Update () {
	}
	
	void ShowSelectedBus() {
		// The row starts at bus 1, so sliding by -155 × (n - 1) brings bus n into place; for bus 3
		// that is -310.
		iTween.MoveBy(buses, iTween.Hash("x", -155f * (selectedBusNum - 1), "time", 0.8f, "oncomplete", "updateBusMovingFlag", "oncompletetarget", gameObject ));
		CheckForUnlock();
	}	
	
	public void LeftNavButton_OnClick() {
		audio.Play();
		// Clicks during a slide are ignored, though the sound still plays.
		if (isMovingBus) {
			return;
		}
		isMovingBus = true;
		iTween.MoveBy(buses, iTween.Hash("x", 155f, "time", 0.8f, "oncomplete", "updateBusMovingFlag", "oncompletetarget", gameObject ));
		selectedBusNum -= 1;

		if (selectedBusNum == 1) {
			leftButton.SetActive(false);
		} 
		if (selectedBusNum == 4) {
			rightButton.SetActive(true);
		}

		CheckForUnlock();
	}
	
	public void RightNavButton_OnClick() {
		audio.Play();
		if (isMovingBus) {
			return;
		}
		isMovingBus = true;
		iTween.MoveBy(buses, iTween.Hash("x", -155f, "time", 0.8f, "oncomplete", "updateBusMovingFlag", "oncompletetarget", gameObject ));
		selectedBusNum += 1;

		if (selectedBusNum == 5) {
			rightButton.SetActive(false);
		} 

		if (selectedBusNum == 2) {
			leftButton.SetActive(true);
		}

		CheckForUnlock();
	}

	public void UnlockAllBusClick () {
		audio.Play();
		handlerIAPItem (AdNetworkID_Android.PACKAGE_NAME + ".unlock_all");
	}

	/// <summary>
	/// iTween calls this through oncomplete when a slide ends, which re-enables navigation.
	/// </summary>
	void updateBusMovingFlag() {
		isMovingBus = false;
	}
	
	public void BackButtonClick() {
		PlayerPrefs.SetInt ("ChartBoastPart", 0);
		audio.Play();
		Application.LoadLevel ("MainMenu");
	}
	
	public void WatchAdButtonClick() {
		TenlogixAds.logScreen ("WatchVideo");
		Advertisement.Show();
	}
	
	public void incentivizeUsers() {
		// A rewarded video adds 100 XP and unlocks the buses that it now pays for, as Start does.
		PlayerPrefs.SetInt ("XP", PlayerPrefs.GetInt ("XP") + 100);
		
		XPText.text = PlayerPrefs.GetInt ("XP", 0).ToString ("n0");
		for (int i = 1; i <= cost.Length; i++) {
			if (PlayerPrefs.GetInt ("XP") >= cost[i-1]) {
				PlayerPrefs.SetInt("Bus" + i, 1);
			}
		}
		CheckForUnlock();
	}
	
	void CheckForUnlock() {
		// A missing flag counts as locked.
		if ( PlayerPrefs.GetInt( "Bus" + selectedBusNum, 0) == 0) {
			lockedImg.SetActive(true);
			costText.text = "You need " + cost[selectedBusNum - 1].ToString("n0") + "XP to unlock this Bus";
		}
		else {
			lockedImg.SetActive(false);
			// Only unlocked buses are saved as the selection, so a locked one is never restored on
			// the next visit.
			PlayerPrefs.SetInt( "Selected Bus", selectedBusNum);
		}
		
		buses.transform.GetChild (selectedBusNum - 1).localEulerAngles = new Vector3( 0, 214.2547f, 0);
		
	}

	public void PurchaseSuccessful(string Id) {
		// Unlocks as many buses as the row has children, numbered from 1.
		for (int i = 1; i <= buses.transform.childCount; i++) {
			PlayerPrefs.SetInt ("Bus" + i, 1);
		}

		lockedImg.SetActive(false);
		
		PlayerPrefs.SetInt( "Selected Bus", selectedBusNum);
	}

	public void handlerIAPItem(string id){
		Billing.Purchase (id, gameObject);
	}
		#region Activity Functions
	void OnApplicationPause(bool pause) {
	}
	
	void OnApplicationResume() {
	}
	
	void OnApplicationQuit() {
		UnityEngine.Debug.Log ("   *****   Unity3D :     OnApplicationQuit()    called");
		TenlogixAds.onApplicationQuit();
	}
	#endregion
}
