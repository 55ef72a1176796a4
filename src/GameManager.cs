/// <summary>
/// The state of the round that the scripts share. The HUD and the pause button start locked, as
/// the home screen comes first, and the basket starts in lane 2.
/// </summary>
public class GameManager {
	private static GameManager instance;

	public static GameManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}

	public int totllife, currlife, currScore, currCandies, currLevel = 1, currpos = 2;
	public bool lockHud = true, pauseBtnLocked = true, inStore, gameover;
}
