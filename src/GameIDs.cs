/*
 * Stores the player's purchases, rating flag, best score and bought lives as PlayerPrefs integers
 * through one shared instance, so every read reflects the latest write.
 */
using UnityEngine;

/// <summary>
/// The ad keys and what the player has bought or reached, kept in PlayerPrefs.
/// </summary>
public class GameIDs {
	public const string APPLOVIN_APP_ID_ANDROID = "YOUR_APPLOVIN_SDK_KEY";

	private static GameIDs instance;

	/// <summary>
	/// Created on first use; every later call returns the same object.
	/// </summary>
	public static GameIDs Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameIDs();
			}
			return instance;
		}
	}

	/// <summary>
	/// True is saved as 1 and false as 0; a key never set reads 0, so each flag starts false.
	/// </summary>
	public bool addfree { get { return PlayerPrefs.GetInt ("addfree") == 1; } set { PlayerPrefs.SetInt ("addfree", value ? 1 : 0); } }
	public bool Speeddrese { get { return PlayerPrefs.GetInt ("Speeddrese") == 1; } set { PlayerPrefs.SetInt ("Speeddrese", value ? 1 : 0); } }
	public bool Pointincrese { get { return PlayerPrefs.GetInt ("Pointincrese") == 1; } set { PlayerPrefs.SetInt ("Pointincrese", value ? 1 : 0); } }
	public bool RatedGame { get { return PlayerPrefs.GetInt ("RatedGame") == 1; } set { PlayerPrefs.SetInt ("RatedGame", value ? 1 : 0); } }
	/// <summary>
	/// A key never set reads 0, so the best score and both life counts start at zero.
	/// </summary>
	public int BestScore { get { return PlayerPrefs.GetInt ("BestScore"); } set { PlayerPrefs.SetInt ("BestScore", value); } }
	public int PurchasedOneLife { get { return PlayerPrefs.GetInt ("PurchasedOneLife"); } set { PlayerPrefs.SetInt ("PurchasedOneLife", value); } }
	public int PurchasedTwoLife { get { return PlayerPrefs.GetInt ("PurchasedTwoLife"); } set { PlayerPrefs.SetInt ("PurchasedTwoLife", value); } }
}
