/*
 * Each frame it checks which level objects are active and switches the scene between two setups.
 * One setup shows the player, triper and four mesh renderers with the crane hidden. The other
 * reverses all of these. While level5 is active it also shows the canvas and runs a countdown,
 * which ends in a failure screen and a frozen bus. Start has to run before Update so the four
 * renderers are fetched.
 */
using UnityEngine;
using UnityEngine.UI;
public class elribex_level_time : MonoBehaviour {

	public GameObject level5, level6, level3, level4, level1, level2, level7, level8,level9,level10,canvas;
	/// <summary>
	/// Countdown seconds for level5. The display truncates toward zero, so 75.5 shows as "0 : 75",
	/// and failure starts once the value drops below 1.0.
	/// </summary>
	public float game_time=75.5f;
	public Text score;
	public GameObject failed,bus,crane,triper;
	public MeshRenderer rend1,rend2,rend3,rend4;
	public GameObject go1,go2,go3,go4;
	public GameObject player;
	// Use this for initialization
	void Start () {
		// Replaces any renderers assigned in the inspector with those on go1–go4, so each of these
		// objects needs a MeshRenderer for Update to toggle.
		rend1 = go1.GetComponent<MeshRenderer>();
		rend2 = go2.GetComponent<MeshRenderer>();
		rend3 = go3.GetComponent<MeshRenderer>();
		rend4 = go4.GetComponent<MeshRenderer>();

	}
	
	// Update is called once per frame
	void Update () {

		// These two plain ifs run before the else-if chain, so in the same frame a later branch
		// (level7 or level6) can undo their settings.
		if (level3.activeSelf) {
		
			crane.SetActive(false);
			triper.SetActive(true);
			rend1.enabled = true;
			rend2.enabled = true;
			rend3.enabled = true;
			rend4.enabled = true;
			player.SetActive(true);
		}
		if (level4.activeSelf|| level5.activeSelf|| level8.activeSelf) {
			
			crane.SetActive(false);
			triper.SetActive(true);
			rend1.enabled = true;
			rend2.enabled = true;
			rend3.enabled = true;
			rend4.enabled = true;
			player.SetActive(true);
		}

		// This is checked first in the chain, so while level5 is active the level7, level6 and
		// later branches are skipped.
		if (level5.activeSelf) {
			canvas.SetActive (true);
						game_time -= Time.deltaTime;
						score.text = "0 : " + (int)game_time;
			// Once below 1, the failure object is shown and the bus rigidbody is made kinematic,
			// again on every frame while the timer keeps falling.
			if(game_time < 1.0f)
			{
				failed.SetActive(true);
				bus.rigidbody.isKinematic = true; 
			}
				} 
		else if(level7.activeSelf)
		{
			// Switching to the crane setup also hides level5, so the countdown branch stops
			// running from the next frame on.
			level5.SetActive(false);
			crane.SetActive(true);
			triper.SetActive(false);
			rend1.enabled = false;
			rend2.enabled = false;
			rend3.enabled = false;
			rend4.enabled = false;
			player.SetActive(false);
		}
		else if(level6.activeSelf)
		{
			level5.SetActive(false);
			crane.SetActive(true);
			triper.SetActive(false);
			rend1.enabled = false;
			rend2.enabled = false;
			rend3.enabled = false;
			rend4.enabled = false;
			player.SetActive(false);
		}
		else if(level2.activeSelf|| level9.activeSelf ||level10.activeSelf)
		{
			player.SetActive(true);
			crane.SetActive(false);
			triper.SetActive(true);
			rend1.enabled = true;
			rend2.enabled = true;
			rend3.enabled = true;
			rend4.enabled = true;
		}
		else if(level1.activeSelf && !level2.activeSelf && !level3.activeSelf && !level4.activeSelf
		        && !level5.activeSelf && !level6.activeSelf && !level7.activeSelf && !level8.activeSelf && !level9.activeSelf && !level10.activeSelf)
		{
			player.SetActive(true);
			crane.SetActive(false);
			triper.SetActive(true);
			rend1.enabled = true;
			rend2.enabled = true;
			rend3.enabled = true;
			rend4.enabled = true;
		}
		else
		{
			// This is reached only when no earlier branch matches. For example, level1 and level3
			// both active fails the level1 test, which needs every other level inactive.
			canvas.SetActive(false);
		}
	}
}
