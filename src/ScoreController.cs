/*
 * Prompts for a rating unless the game is already rated, records a Yes answer, and each frame
 * writes the current and best scores to labels, raising the stored best when the current score
 * exceeds it.
 */
using UnityEngine;

public class ScoreController : MonoBehaviour {

	public GameObject currScore;
	public GameObject bestScore;

	void Start () {
		if (!GameIDs.Instance.RatedGame) {
			DialogScript.Instance.AlertView ("Do you like Witch Candy Potion","Yes","No");
		}
	}

	void OnEnable () {
		EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClickedEvent;
	}

	void OnDisable () {
		EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClickedEvent;
	}

	void alertButtonClickedEvent (string button) {
		if (button == "Yes") {
			GameIDs.Instance.RatedGame = true;
		}
	}

	void Update () {

		currScore.gameObject.GetComponent<UILabel> ().text = GameManager.Instance.currScore.ToString ();
		bestScore.gameObject.GetComponent<UILabel> ().text = GameIDs.Instance.BestScore.ToString ();
		// The labels are written before this check, so a new best appears on its label one frame
		// later.
		if (GameManager.Instance.currScore > GameIDs.Instance.BestScore) {
			GameIDs.Instance.BestScore = GameManager.Instance.currScore; 
		}
	}
}
