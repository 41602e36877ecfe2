/*
 * Counts coins on trigger contact: any entering object whose name contains Coin_Cube raises the
 * shared static count, refreshes CoinCounterText and is deactivated, so it stops triggering.
 */
using UnityEngine;

public class CoinTriggerDetectionWithPlayer : MonoBehaviour {
	
	string collisionGameObjectname;
	public static int CoinCollectedCounter;
	public TextMesh CoinCounterText;

	// Use this for initialization
	void Start ()
	{
		CoinCollectedCounter=0;
	}
	
	// Update is called once per frame
	void Update ()
	{	
	}

	void OnTriggerEnter(Collider col)
	{
		collisionGameObjectname = col.gameObject.name;
		if(collisionGameObjectname.Contains("Coin_Cube"))
		{
			CoinCollectedCounter++;
			CoinCounterText.text = string.Empty + CoinCollectedCounter;
			col.gameObject.SetActive(false);
		}
	}



	
}
