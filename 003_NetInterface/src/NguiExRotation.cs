/*
 * Flips an object about its Y axis like a card, turning 0 to 180 degrees to show the back and 180
 * to 0 to show the front, each over 0.15 s. isBack records the side shown, so asking for that side
 * again does nothing.
 */
using System.Linq;
using UnityEngine;

public class NguiExRotation : MonoBehaviour {

	public bool isBack;

	public void OnFrontToBack()
	{
		if(isBack)
			return;
		isBack = true;
		
		TweenRotation tr = gameObject.GetComponent<TweenRotation>();
		if(tr == null)
		{
			tr = gameObject.AddComponent<TweenRotation>();
		}

		// The tween is stopped and rewound before its range changes, so it restarts from the new
		// start angle.
		tr.enabled = false;  
		tr.ResetToBeginning();
		EventDelegate.Add(tr.onFinished, OnFrontToBackZeroTo180);
		
		tr.duration = 0.15f;
		tr.from = new Vector3(0, 0.0f, 0);
		tr.to = new Vector3(0, 180.0f, 0);
		tr.enabled = true;
		tr.PlayForward();  

		

	}
	
	public void OnFrontToBackZeroTo180()
	{
	}
	
	public void SetFrontSide()
	{
	}

	public void OnBackToFront()
	{
		Debug.Log(isBack);
		if(!isBack)
			return;
		isBack = false;
		TweenRotation tr = gameObject.GetComponent<TweenRotation>();
		if(tr == null)
		{
			tr = gameObject.AddComponent<TweenRotation>();
		}
		tr.ResetToBeginning();
		tr.duration = 0.15f;
		tr.from = new Vector3(0, 180.0f, 0);
		tr.to = new Vector3(0, 0.0f, 0);
		EventDelegate.Add(tr.onFinished, OnBackToFront180ToZero);
	   	tr.PlayForward(); 
	}
	
	public void OnBackToFront180ToZero()
	{
	}
	
	
	public void SetBackSide()
	{
	}

}
