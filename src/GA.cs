/// <summary>
/// Sends the game's events to analytics.
/// </summary>
public class GA {
	private static GA instance;

	/// <summary>
	/// Creates the one GA on first access and returns that same object on every later access.
	/// </summary>
	public static GA Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GA();
			}
			return instance;
		}
	}

	/// <summary>
	/// Sends the name with a "Store:" prefix, so the name "x" goes out as "Store:x".
	/// </summary>
	public void GAEventStore (string name)
	{
		GameAnalytics.NewDesignEvent ("Store:" + name);
	}

	public void GAEventDialogAdServed ()
	{
		GameAnalytics.NewDesignEvent ("Ads:DialogAdServed");
	}
}
