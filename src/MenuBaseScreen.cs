using UnityEngine;

/// <summary>
/// Base of the menu screens: finds the scene's MenuController when it wakes.
/// </summary>
public class MenuBaseScreen : MonoBehaviour
{
	protected MenuController MenuControllerObject;

	protected void Awake()
	{
		MenuControllerObject = MenuController.Instance;
	}

	protected void Start()
	{
	}

	protected void Update()
	{
	}
}
