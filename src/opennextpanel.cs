using UnityEngine;

public class opennextpanel : MonoBehaviour {

	public GameObject prevPanl;
	public GameObject nxtPanl;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick(){
		if (prevPanl!=null) {
			prevPanl.SetActive(false);
		}
		if(nxtPanl!=null){
				nxtPanl.SetActive(true);
		}
		// Leaving through the object named pause locks the HUD, and leaving pausepanel unlocks it.
		// These names must match exactly.
		if(gameObject.name=="pause"){
			GameManager.Instance.lockHud=true;
		}
		if(prevPanl!=null&&prevPanl.gameObject.name=="pausepanel"){
			GameManager.Instance.lockHud=false;
		}
	}
}
