/*
 * Tilts this object about its X axis by one degree per frame while a raising or lowering flag is
 * set. up and down set the flags, and upleft and downleft clear them. Reaching an end angle
 * switches scene objects on or off. Reaching 260 also shows the bus snow two seconds later.
 */
using UnityEngine;
using System.Collections;
using System;

public class lifter_code : MonoBehaviour

{
	

	private bool raising;
	private bool lowering;
	public GameObject bus;
	public GameObject oldcanvs;
	public GameObject newcanvs;
	public GameObject cranecame;


	public GameObject snow;
	public GameObject groundsnow;
	public GameObject myParticles3;
	public GameObject bussnow;
	



	
	public int x=284;
	public int y=151;
	int z=215;
	int min=355;
	int max=287;
	
	

	
	void Start ()
	{	
		x = 284;
		y = 151;
		z = 215;
		snow.SetActive(false);
		
	}
	void Update ()
	{//Boolean Condition	
		if(raising)
		{		
			
			//Real Action is here
			x=x+1;
			y=y-1;
			z=z+1;
			// min holds 355, so raising from x at 284 stops after 71 frames.
			if(x>=min)
			{
				gameObject.transform.rotation = Quaternion.Euler (min,0,0);
				raising=false;
				snow.SetActive(true);
				groundsnow.SetActive(false);
				newcanvs.SetActive(true);
				bus.rigidbody.isKinematic = false;
			
			}
			else
			{
				up();
				
			}
			
		}
		
		if(lowering)
		{
			
			x=x-1;
			y=y+1;
			z=z-1;
			
			// Lowering from 355 reaches 260 after 95 frames.
			if(x<=260)
			{
				gameObject.transform.rotation = Quaternion.Euler (260,0,0);
				lowering=false;
				myParticles3.SetActive(true);
				snow.SetActive(false);
				oldcanvs.SetActive(true);
				//start coroutine
				StartCoroutine (ShowBusSnow ());
				cranecame.SetActive(false);
				newcanvs.SetActive(false);
				bus.rigidbody.isKinematic = false;
			
				
				
			}
			else
			{
				down();
				
				
			}
			
			
			
			
		}
	}
	
	public void up()
	{
		gameObject.transform.rotation = Quaternion.Euler (x,0,0);
		raising=true;
	}
	public void upleft()
	{
		raising=false;
	}
	public void down()
	{
		gameObject.transform.rotation = Quaternion.Euler (x,0,0);
		lowering=true;
	}
	public void downleft()
	{
		lowering=false;
	}

	/// <summary>
	/// Runs once per finished lowering, started from Update.
	/// </summary>
	private IEnumerator ShowBusSnow ()
	{ 
		Debug.Log ("Before Waiting 2 seconds"); 
		yield return new WaitForSeconds (2); 
		bussnow.SetActive(true);
		oldcanvs.SetActive(true);
	}
}
