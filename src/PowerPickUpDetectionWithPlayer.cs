/*
 * Turns a trigger entry on the runner's box into a power by comparing the entering object with
 * each pickup the power manager holds. The scene sets that manager after creating it.
 */
using UnityEngine;

/// <summary>
/// On the runner's trigger: a power pickup that enters it starts its power.
/// </summary>
public class PowerPickUpDetectionWithPlayer : MonoBehaviour {

	public PowerManagerScript powerManagerScriptAccessObject;

	void OnTriggerEnter(Collider col)
	{
		PowerManagerScript powers = powerManagerScriptAccessObject;
		GameObject pickUp = col.gameObject;
		// Matching is by object identity. A collider that matches no pickup, such as a coin,
		// passes every branch and does nothing.
		if(pickUp == powers.MegnetObject) powers.setOffMegnetPower();
		else if(pickUp == powers.SuperShoseObject) powers.setOffSuperShosePower();
		else if(pickUp == powers.SurfObject) powers.setOffSurfPower();
		else if(pickUp == powers.CapCopterObject) powers.setOffCapCopterPower();
		else if(pickUp == powers.CoinBagObject) powers.CoinBagPoweCounter();
		else if(pickUp == powers.MegnetPowerCopyObject) powers.setOffMegnetPowerCOPY();
		else if(pickUp == powers.SurfBoardPowerCopyObject) powers.setOffSurfPowerCOPY();
		else if(pickUp == powers.D2XPowerCopyObject) powers.setOff2xMultiplierPowerCOPY();
	}
}
