/// <summary>
/// Asks billing for a product. StoreListner hears the outcome.
/// </summary>
public class Store {
	private static Store instance;

	public static Store Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new Store();
			}
			return instance;
		}
	}

	public void RequestPackage (string productId)
	{
		IABAndroid.purchaseProduct (productId);
	}
}
