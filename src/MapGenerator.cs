using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The map is a row of sections along -z. Each time the runner reaches a section end, the section
/// left behind moves to the far end of the row, with its collected coins shown again.
/// </summary>
public class MapGenerator : MonoBehaviour {

	public List<Transform> MapSections = new List<Transform>();
	List<Transform> sectionsInRow = new List<Transform>();
	List<Vector3> placedPositions = new List<Vector3>();
	float sectionLength;
	/// <summary>
	/// The first Start saves where the sections were placed; a later Start puts them back there.
	/// </summary>
	bool isFirstRun = true;

	void Start ()
	{
		if(isFirstRun)
		{
			foreach(Transform section in MapSections)
			{
				placedPositions.Add(section.position);
			}
			isFirstRun = false;
		}
		else
		{
			for(int i = 0; i < MapSections.Count; i++)
			{
				MapSections[i].position = placedPositions[i];
			}
		}
		sectionsInRow = new List<Transform>(MapSections);
		sectionLength = placedPositions[0].z - placedPositions[1].z;
	}

	public void generateNextMepAtEndOfAllMap ()
	{
		Transform passedSection = sectionsInRow[0];
		Vector3 tempPosition = sectionsInRow[sectionsInRow.Count - 1].position;
		tempPosition.z -= sectionLength;
		passedSection.position = tempPosition;
		sectionsInRow.RemoveAt(0);
		sectionsInRow.Add(passedSection);

		foreach(CoinBehaviour_FakeCollider coin in passedSection.GetComponentsInChildren<CoinBehaviour_FakeCollider>(true))
		{
			coin.gameObject.SetActive(true);
		}
	}
}
