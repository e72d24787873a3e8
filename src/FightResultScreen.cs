using UnityEngine;

/// <summary>
/// The result screen shown after a fight.
/// </summary>
public class FightResultScreen : MenuBaseScreen
{
	public bool VideoShared;

	// Records that this fight's video was shared.
	public void SharedVideoUsingEveryplay()
	{
		VideoShared = true;
		Debug.Log(name + ": fight video shared");
	}
}
