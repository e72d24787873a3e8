using UnityEngine;

/// <summary>
/// Base of the game's components.
/// </summary>
public class PlayMotionBehaviour : MonoBehaviour
{
	protected void Awake()
	{
	}

	protected void Start()
	{
	}

	protected void Update()
	{
	}
}
