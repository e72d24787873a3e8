using UnityEngine;

/// <summary>
/// Holds the menu screens, which the scene assigns, and grants currency to the player.
/// </summary>
public class MenuController : MonoBehaviour
{
	public static MenuController Instance;

	public MenuBaseScreen CurrentScreen;
	public UserDataScreen UserDataScreenObject;
	public FightResultScreen LeagueFightResultPopUp;
	public FightResultScreen EventFightResultPopup;
	public FightResultScreen SpecialEventFightResultPopup;
	public FightResultScreen RestrictedFightResultScreen;

	void Awake()
	{
		Instance = this;
	}

	public static void GrantGems(int gems)
	{
		UserData.Instance.BalanceCurrency.AddGems(gems);
		Instance.UserDataScreenObject.UpdateScreen();
	}

	public static void GrantGold(int gold)
	{
		UserData.Instance.BalanceCurrency.AddGold(gold);
		Instance.UserDataScreenObject.UpdateScreen();
	}
}
