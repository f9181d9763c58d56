/*
 * Overrides nothing, so every call uses the base no-op members.
 */
using UnityEngine;

public class GSManagerIOS : GameServicesManager  {
	

}
