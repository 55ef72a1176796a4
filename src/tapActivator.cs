using UnityEngine;

public class tapActivator : MonoBehaviour {
	public GameObject taps;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Shows the lane tap buttons and unlocks the pause button at the same time.
	/// </summary>
	void OnClick(){
		taps.gameObject.SetActive (true);
		GameManager.Instance.pauseBtnLocked = false;
	}
}
