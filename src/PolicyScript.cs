using UnityEngine;

public class PolicyScript : MonoBehaviour {
	public int tag;
	public GameObject policyWin;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Runs on both press and release. Tag 1 locks the HUD and opens the policy window; tag 2
	/// closes it and unlocks.
	/// </summary>
	void OnPress(bool pressed){
		if(tag==1){
			GameManager.Instance.lockHud=true;
			policyWin.gameObject.SetActive(true);
		}
		if (tag == 2) {
			GameManager.Instance.lockHud=false;
			policyWin.gameObject.SetActive(false);
		}
	}
}
