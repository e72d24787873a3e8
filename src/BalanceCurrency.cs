/// <summary>
/// The player's gems and gold.
/// </summary>
public class BalanceCurrency
{
	public int Gems;
	public int Gold;

	public void AddGems(int gems)
	{
		Gems += gems;
	}

	public void AddGold(int gold)
	{
		Gold += gold;
	}
}
