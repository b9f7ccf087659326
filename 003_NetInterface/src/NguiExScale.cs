/*
 * Gives a button a press animation with one shared TweenScale, each step lasting 0.15 s with z
 * scale kept at 1. Pressing shrinks the button from the rest scale to the shrink scale. Releasing
 * grows it to the magnify scale, after which OnScaleOut runs as the finish callback and brings it
 * back to rest.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class NguiExScale : MonoBehaviour {

	public float _shrinkScale = 0.95f;
	public float _magnifyScale = 1.05f;
	public float _restoreScale = 1f;

	public void OnPressDown()
	{
		TweenScale scaler = GetComponent<TweenScale>();
		if( scaler == null )
		{
			scaler = gameObject.AddComponent<TweenScale>();
		}
		scaler.ResetToBeginning();
		scaler.duration = .15f;
		scaler.from = new Vector3( _restoreScale, _restoreScale, 1 );
		scaler.to = new Vector3( _shrinkScale, _shrinkScale, 1 );
		// All three callbacks are removed before one is added, so only the step matching this
		// tween fires when it ends; with the defaults, a press and release run 1 → 0.95 → 1.05 →
		// 1.
		EventDelegate.Remove(scaler.onFinished, OnScaleIn);
		EventDelegate.Remove(scaler.onFinished, OnScaleOut);
		EventDelegate.Remove(scaler.onFinished, OnScaleRestore);  
		EventDelegate.Add(scaler.onFinished, OnScaleIn);
		scaler.PlayForward();

	}

	public void OnPressUp()
	{
		TweenScale scaler = GetComponent<TweenScale>();
		if( scaler == null )
		{
			scaler = gameObject.AddComponent<TweenScale>();
		}
		scaler.ResetToBeginning();
		scaler.duration = .15f;
		scaler.from = new Vector3( _shrinkScale, _shrinkScale, 1 );
		scaler.to = new Vector3( _magnifyScale, _magnifyScale, 1 );
		EventDelegate.Remove(scaler.onFinished, OnScaleIn);
		EventDelegate.Remove(scaler.onFinished, OnScaleOut);
		EventDelegate.Remove(scaler.onFinished, OnScaleRestore);  
		EventDelegate.Add(scaler.onFinished, OnScaleOut);
		scaler.PlayForward();
	}

	public void OnScaleIn()
	{
	}

	public void OnScaleOut()
	{

		TweenScale scaler = GetComponent<TweenScale>();
		if( scaler == null )
		{
			scaler = gameObject.AddComponent<TweenScale>();
		}
		scaler.ResetToBeginning();
		scaler.duration = .15f;
		scaler.from = new Vector3( _magnifyScale, _magnifyScale, 1 );
		scaler.to = new Vector3(_restoreScale, _restoreScale, 1 );  
		EventDelegate.Remove(scaler.onFinished, OnScaleIn);
		EventDelegate.Remove(scaler.onFinished, OnScaleOut);
		EventDelegate.Remove(scaler.onFinished, OnScaleRestore);  
		EventDelegate.Add(scaler.onFinished, OnScaleRestore);
		scaler.PlayForward();
	}

	public void OnScaleRestore(){

	}
}
