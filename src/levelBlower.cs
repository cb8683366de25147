/*
 * Handles the bus reaching tagged checkpoint triggers. Each one freezes the bus Rigidbody,
 * destroys the trigger and turns on a camera. Most then start a coroutine that, three seconds
 * later, turns the camera off, shows snow or snow2 and releases the bus. The two crane checkpoints
 * instead show cranecam and nextcanvs and leave the bus frozen. animplay, called from elsewhere,
 * plays checkanm on this object and on lifterAnim once the first checkpoint has set tryAnm;
 * otherwise it plays idol.
 */
using UnityEngine;
using System.Collections;

public class levelBlower : MonoBehaviour

{
	public GameObject CheckpointEffect;
	ParticleSystem myParticles;
	public GameObject mycam;
	public GameObject bus;
	public Animation lifterAnim;
	[HideInInspector]
	public GameObject snow;
	[HideInInspector]
	public GameObject snow2;
	public GameObject myParticles2;
	public GameObject myParticles3;
	public GameObject myParticles3_2;
	public GameObject myParticles4;
	public GameObject myParticles6;
	public GameObject myParticles6_2;
	public GameObject myParticles6_3;
	public GameObject myParticles7;
	public GameObject myParticles8;
	public GameObject myParticles8_2;
	public GameObject lifter1;
	public GameObject lifter;
	public bool tryAnm;
	GameObject crane;
	public GameObject nextcanvs;
	public GameObject oldcanvs;
	public GameObject snowloader;
	public GameObject cranecam;
	lifter_code lc;

	/// <summary>
	/// Sets the starting view: both stop cameras, nextcanvs, the effect and both snow objects are
	/// hidden, and lifter1 is shown in place of lifter.
	/// </summary>
	void Start ()
	{
		cranecam.SetActive (false);
		mycam.SetActive (false);
		nextcanvs.SetActive (false);
		CheckpointEffect.SetActive (false);
		snow.SetActive (false);
		snow2.SetActive (false);
		lifter1.SetActive (true);
		lifter.SetActive (false);
		crane = GameObject.Find ("lifter1/polySurface118");
	}

	void Update ()
	{



	}

	void OnTriggerEnter (Collider other)
	{
		// Tags are compared one after another, and a collider whose tag matches none of them is
		// ignored.
		if (other.tag == "checkpoint") {
			Debug.Log ("checkpoint reached");
			mycam.SetActive (true);
			// With isKinematic set, physics no longer moves the bus while the stop camera is
			// shown.
			bus.rigidbody.isKinematic = true;
			// EndFirstStop releases the bus after three seconds; only this stop sets tryAnm, which
			// makes animplay pick checkanm.
			StartCoroutine (EndFirstStop ());
			// Destroying the trigger keeps the same checkpoint from firing again.
			Destroy (other.gameObject);
			tryAnm = true;
			CheckpointEffect.SetActive (true);
		} else if (other.tag == "checkpoint11") {
			Debug.Log ("checkpoint reached");
			mycam.SetActive (true);
			bus.rigidbody.isKinematic = true;
			// The eight EndStop branches differ only in which particle object they enable.
			StartCoroutine (EndStop());
			Destroy (other.gameObject);
			myParticles2.SetActive (true);
		} else if (other.tag == "checkpoint21") {
			Debug.Log ("checkpoint reached");
			cranecam.SetActive(true);
			bus.rigidbody.isKinematic = true;
			nextcanvs.SetActive(true);
			Destroy (other.gameObject);
		}else if (other.tag == "checkpoint21new") {
			Debug.Log ("checkpoint reached");
			cranecam.SetActive(true);
			nextcanvs.SetActive(true);
			bus.rigidbody.isKinematic = true;
			oldcanvs.SetActive(false);
			Destroy (other.gameObject);
		} else if (other.tag == "checkpoint22") {
			Debug.Log ("checkpoint reached");
			mycam.SetActive (true);
			bus.rigidbody.isKinematic = true;
			StartCoroutine (EndStop());
			Destroy (other.gameObject);
			myParticles3_2.SetActive (true);
		} else if (other.tag == "checkpoint31") {
			Debug.Log ("checkpoint reached");
			mycam.SetActive (true);
			bus.rigidbody.isKinematic = true;
			StartCoroutine (EndStop());
			Destroy (other.gameObject);
			myParticles4.SetActive (true);
		} else if (other.tag == "checkpoint61") {
			Debug.Log ("checkpoint reached");
			mycam.SetActive (true);
			bus.rigidbody.isKinematic = true;
			StartCoroutine (EndStop());
			Destroy (other.gameObject);
			myParticles6.SetActive (true);
		} else if (other.tag == "checkpoint62") {
			Debug.Log ("checkpoint reached");
			mycam.SetActive (true);
			bus.rigidbody.isKinematic = true;
			StartCoroutine (EndStop());
			Destroy (other.gameObject);
			myParticles6_2.SetActive (true);
		} else if (other.tag == "checkpoint63") {
			Debug.Log ("checkpoint reached");
			mycam.SetActive (true);
			bus.rigidbody.isKinematic = true;
			StartCoroutine (EndStop());
			Destroy (other.gameObject);
			myParticles6_3.SetActive (true);
		} else if (other.tag == "checkpoint71") {
			Debug.Log ("checkpoint reached");
			mycam.SetActive (true);
			bus.rigidbody.isKinematic = true;
			StartCoroutine (EndStop());
			Destroy (other.gameObject);
			myParticles7.SetActive (true);
		} else if (other.tag == "checkpoint81") {
			Debug.Log ("checkpoint reached");
			mycam.SetActive (true);
			bus.rigidbody.isKinematic = true;
			StartCoroutine (EndStop());
			Destroy (other.gameObject);
			myParticles8.SetActive (true);
		} else if (other.tag == "checkpoint82") {
			Debug.Log ("checkpoint reached");
			mycam.SetActive (true);
			bus.rigidbody.isKinematic = true;
			// The last stop uses EndLastStop, which shows snow2 instead of snow.
			StartCoroutine (EndLastStop());
			Destroy (other.gameObject);
			myParticles8_2.SetActive (true);
		}
	
	}



	/// <summary>
	/// Releasing the bus and showing snow happen in the same frame, so their order here has no
	/// visible effect.
	/// </summary>
	IEnumerator EndFirstStop()
	{

		Debug.Log ("Before Waiting 2 seconds");
		// The three-second wait sets how long the stop lasts; the final one-second wait only
		// delays the closing log.
		yield return new WaitForSeconds(3);
		mycam.SetActive (false);
		bus.rigidbody.isKinematic = false;
		snow.SetActive(true);
		yield return new WaitForSeconds(1);

		Debug.Log("After Waiting 2 Seconds");    
	}

	/// <summary>
	/// After the first stop snow is already active, so later stops only set it again.
	/// </summary>
	IEnumerator EndStop()
	{

		Debug.Log ("Before Waiting 2 seconds");
		yield return new WaitForSeconds(3);
		mycam.SetActive (false);
		snow.SetActive(true);
		bus.rigidbody.isKinematic = false;
		yield return new WaitForSeconds(1);

		Debug.Log("After Waiting 2 Seconds");    
	}

	/// <summary>
	/// Same as EndStop except it turns on snow2.
	/// </summary>
	IEnumerator EndLastStop()
	{

		Debug.Log ("Before Waiting 2 seconds");
		yield return new WaitForSeconds(3);
		mycam.SetActive (false);
		snow2.SetActive(true);
		bus.rigidbody.isKinematic = false;

		yield return new WaitForSeconds(1);

		Debug.Log("After Waiting 2 Seconds");    
	}

	/// <summary>
	/// tryAnm is read at the moment of the call and is never reset here, so after the first
	/// checkpoint every call plays checkanm. Both clips are played through the legacy Animation
	/// components on this object and on lifterAnim.
	/// </summary>
	public void animplay()
	{
		if(tryAnm == true)
		{
			animation.Play("checkanm");
			lifterAnim.Play("checkanm");
		}else
		{
			animation.Play("idol");
			lifterAnim.Play("idol");
		}
	}
}
