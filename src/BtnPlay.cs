/*
 * Starts a game: resets lives and score in GameManager, hides this button's parent panel, shows
 * nextPanel and locks the pause button.
 */
using UnityEngine;
public class BtnPlay : MonoBehaviour {
	public GameObject nextPanel;
	void OnClick()
	{

		GameManager.Instance.totllife = 5;
		// Lives are totllife plus both purchased life counts, e.g. 5 + 1 + 2 = 8.
		GameManager.Instance.currlife = GameManager.Instance.totllife+GameIDs.Instance.PurchasedOneLife+GameIDs.Instance.PurchasedTwoLife;
		GameManager.Instance.currScore = 0;

		nextPanel.SetActive (true);
		transform.parent.gameObject.SetActive(false);
		GameManager.Instance.pauseBtnLocked = true;

	}
}
