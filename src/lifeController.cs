using UnityEngine;

public class lifeController : MonoBehaviour {

	public GameObject lifes;

	// Use this for initialization
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {
		lifes.gameObject.GetComponent<UILabel> ().text = GameManager.Instance.currlife.ToString ();
		// Fires only at exactly zero. It resets the round and raises gameover, and the spawner
		// then restores the lives.
		if(GameManager.Instance.currlife == 0){
			Debug.Log("counter over");
			GameManager.Instance.currCandies = 0;
			GameManager.Instance.currScore = 0;
			GameManager.Instance.currLevel = 1;
			GameManager.Instance.gameover = true;
		}
	}
}
