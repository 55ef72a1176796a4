using UnityEngine;

public class inStore : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Each click flips the shared inStore flag, so two clicks restore it.
	/// </summary>
	void OnClick(){
		if (GameManager.Instance.inStore) {
			GameManager.Instance.inStore = false;
		} else {
			GameManager.Instance.inStore = true;
		}
	}
}
