/// <summary>
/// Starts Chartboost, keeps an interstitial cached and shows it.
/// </summary>
public class ChartBoostCustom {
	private const string APP_ID = "YOUR_CHARTBOOST_APP_ID";
	private const string APP_SIGNATURE = "YOUR_CHARTBOOST_APP_SIGNATURE";
	private const string LOCATION = "Default";

	private static ChartBoostCustom instance;

	/// <summary>
	/// Created on first use; every later call returns the same object.
	/// </summary>
	public static ChartBoostCustom Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new ChartBoostCustom();
			}
			return instance;
		}
	}

	public void Init ()
	{
		Chartboost.init (APP_ID, APP_SIGNATURE);
	}

	public void CacheUpdate ()
	{
		Chartboost.cacheInterstitial (LOCATION);
	}

	/// <summary>
	/// Uses the same location name as CacheUpdate, so the interstitial cached there is the one
	/// shown.
	/// </summary>
	public void ShowInterstitial ()
	{
		Chartboost.showInterstitial (LOCATION);
	}
}
