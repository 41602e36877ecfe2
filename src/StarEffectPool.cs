using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Star effects shown in turn at the runner, one for each coin collected.
/// </summary>
public class StarEffectPool : MonoBehaviour {

	public Transform playerPosition;
	public List<GameObject> StarEffects = new List<GameObject>();
	int nextStar;

	public void blow_Star_Particle ()
	{
		GameObject star = StarEffects[nextStar];
		nextStar = (nextStar + 1) % StarEffects.Count;
		star.transform.position = playerPosition.position;
		star.SetActive(true);
		StartCoroutine(hideStarAfterSomeTime(star));
	}

	IEnumerator hideStarAfterSomeTime (GameObject star)
	{
		yield return new WaitForSeconds(0.5f);
		star.SetActive(false);
	}
}
