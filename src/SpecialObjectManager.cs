using UnityEngine;

/// <summary>
/// Holds the special-object progress that the game saves on going home and at game over.
/// </summary>
public class SpecialObjectManager : MonoBehaviour {

	public static int BonusCoinsAfterObjecCollection;
	public static int SelectedListNumber;
	public static int SpecialObjectsCounter;

	// Reads back what was saved, so that saving it again keeps it.
	void Start ()
	{
		Prefs.GetInt("SpecialPowerListNumber", out SelectedListNumber);
		Prefs.GetInt("SpecialPowerObjCounter", out SpecialObjectsCounter);
	}
}
