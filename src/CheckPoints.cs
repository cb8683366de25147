using UnityEngine;

public class CheckPoints : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag.Equals("Bus"))
        {
            // Each checkpoint the bus enters becomes the respawn point, then hides so it counts
            // only once.
            ReSpawn.CheckPoint = transform;
            Debug.Log("CheckPointEnter =" + transform.position);
            gameObject.SetActive(false);
        }
    }
}
