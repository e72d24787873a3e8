using UnityEngine;

public static class Utility
{
	public static bool NetworkAvailability
	{
		// Carrier data and local area networks both count as available.
		get { return Application.internetReachability != NetworkReachability.NotReachable; }
	}
}
