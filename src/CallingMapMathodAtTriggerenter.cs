/*
 * Acts as a trigger for the object named MymanCube. On entry it asks the MapGenerator for the next
 * map piece and adds 0.3 to PlayerMove_V_2.speed while that speed is at most 10, so 10.0 still
 * becomes 10.3. On the object named Cube_TrainEnd it also records each train's position in Start.
 * After a hit it moves the trains 1400 back along z, one train every half second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class CallingMapMathodAtTriggerenter : MonoBehaviour {

	public int ListCount;

	Vector3 tempTrainPosition;
	string gameObjectName;
	public MapGenerator mp1;
	public CurvedControls curveController;
	public List<Transform> myListOfTrains = new List<Transform>();
	public List<Vector3> StartPositionOfTrains = new List<Vector3>();

	
	void Start () 
	{
		ListCount=0;
		tempTrainPosition =Vector3.zero;
		
		mp1 = (MapGenerator)GameObject.Find("MapGenerator").GetComponent("MapGenerator");
		if(gameObject.name =="Cube_TrainEnd")
		{
			ListCount = 0;
			while(ListCount < myListOfTrains.Count)
			{
				// This assigns by index rather than adding, so StartPositionOfTrains must already
				// hold at least as many entries as myListOfTrains.
				StartPositionOfTrains[ListCount] = myListOfTrains[ListCount].position;
				ListCount++;
			}
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == ("MymanCube"))
		{
			mp1.generateNextMepAtEndOfAllMap ();
			if (PlayerMove_V_2.speed	<= 10f) 
			{
				PlayerMove_V_2.speed += 0.3f;
			}

			if(gameObject.name =="Cube_TrainEnd")
			{
				ListCount = 0;
				StartCoroutine(WaitForSecondtoreArrangeTrainsAtNextTime());
			}
		}
		
	}

	IEnumerator WaitForSecondtoreArrangeTrainsAtNextTime()
	{
		yield return new WaitForSeconds(0.5f);
		if(ListCount < myListOfTrains.Count)
		{
			tempTrainPosition = StartPositionOfTrains[ListCount];
			tempTrainPosition.z += (-1400 );
			StartPositionOfTrains[ListCount] = tempTrainPosition;
			myListOfTrains[ListCount].position = StartPositionOfTrains[ListCount];
			ListCount++;
			StartCoroutine(WaitForSecondtoreArrangeTrainsAtNextTime());
		}
	}
}
