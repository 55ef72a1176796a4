using UnityEngine;

public class gameoverhome : MonoBehaviour {
	public GameObject howtoplay,prevpanl,homepanl,goalPopUp;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Goes from the game-over screen to home, showing how-to-play and hiding the goal popup.
	/// </summary>
	void OnClick(){
		howtoplay.gameObject.SetActive (true);
		prevpanl.gameObject.SetActive (false);
		goalPopUp.gameObject.SetActive (false);
		homepanl.gameObject.SetActive (true);
	}
}
