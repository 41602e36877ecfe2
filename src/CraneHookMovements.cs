/*
 * Swings the object about z by sampling HangingCurve at the current game time, only while visible;
 * with isReverce set it samples two seconds ahead, which puts it out of phase with a hook that has
 * the flag unset.
 */
using UnityEngine;

public class CraneHookMovements : MonoBehaviour 
{
	Vector3 tempRotation;
	public AnimationCurve HangingCurve;
	public bool isReverce;
	// Use this for initialization
	void Start () 
	{
		tempRotation = gameObject.transform.eulerAngles;
		enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!isReverce)
		{
			tempRotation = gameObject.transform.eulerAngles;
			tempRotation.z = HangingCurve.Evaluate(Time.time);
			gameObject.transform.eulerAngles = tempRotation;
		}
		else
		{
			tempRotation = gameObject.transform.eulerAngles;
			tempRotation.z = HangingCurve.Evaluate(Time.time+2f);
			gameObject.transform.eulerAngles = tempRotation;
		}
	}
	
	void OnBecameVisible()
	{
		enabled = true;
	}
	void OnBecameInvisible()
	{
		enabled = false;
	}
}
