using UnityEngine;

/// <summary>
/// Shows the player's balance.
/// </summary>
public class UserDataScreen : MenuBaseScreen
{
	public string BalanceText;

	public void UpdateScreen()
	{
		BalanceCurrency balance = UserData.Instance.BalanceCurrency;
		// Tests compare this exact text, e.g. "5 gems, 0 gold".
		BalanceText = balance.Gems + " gems, " + balance.Gold + " gold";
		Debug.Log(name + ": " + BalanceText);
	}
}
