//class for the count of active coins
public class CoinsManager {
	private static int activeCoins;
	//adds to the count of active coins
	public static void AddActiveCoins(int num)
	{
		activeCoins += num;
	}
	//returns the current number of active coins
	public static int GetActiveCoins()
	{
		return activeCoins;
	}
}
