using UnityEngine;

/// <summary>
/// The store; kept across level loads.
/// </summary>
public class InAppPurchase : MonoBehaviour
{
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
}
