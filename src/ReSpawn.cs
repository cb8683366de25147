using UnityEngine;

public class ReSpawn : MonoBehaviour {
    public static Transform CheckPoint;
    public GameObject Bus;
    public GameObject GameOverDialog;
	// Use this for initialization
	void Start () {
        Bus = GameObject.Find("Bus");
		// Until the bus enters a checkpoint, it respawns where the level starts it.
		CheckPoint = new GameObject("StartPoint").transform;
		CheckPoint.position = Bus.transform.position;
		CheckPoint.localEulerAngles = Bus.transform.localEulerAngles;
		SelteMex.MelrovikAds.destroyBanners ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Alive()
	{

		StopCoroutine("Timer");
        Bus.SetActive(true);
        GameOverDialog.SetActive(false);
		// CheckPoint is static and set by the last CheckPoints trigger the bus entered, or by Start
		// before the first one.
		Bus.transform.position = new Vector3(CheckPoint.position.x, CheckPoint.position.y, CheckPoint.position.z);
		Bus.transform.localEulerAngles = CheckPoint.localEulerAngles;
		Bus.GetComponent<Rigidbody>().isKinematic = false;
	}
}
