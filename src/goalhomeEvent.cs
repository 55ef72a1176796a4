using UnityEngine;

public class goalhomeEvent : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Resets the counters and raises gameover so the spawner clears the round. It then hides its
	/// own parent panel.
	/// </summary>
	void OnClick(){
		GameManager.Instance.currCandies = 0;
		GameManager.Instance.currScore = 0;
		GameManager.Instance.currLevel = 1;
		GameManager.Instance.gameover = true;

		gameObject.transform.parent.gameObject.SetActive (false);
	}
}
