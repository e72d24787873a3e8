/// <summary>
/// The player's saved data.
/// </summary>
public class UserData
{
	public static UserData Instance = new UserData();

	public BalanceCurrency BalanceCurrency = new BalanceCurrency();
}
