using UnityEngine;

public class pausebtnstate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame the collider follows pauseBtnLocked, so taps are ignored while it is locked.
		if (GameManager.Instance.pauseBtnLocked) {
			gameObject.GetComponent<BoxCollider>().enabled = false;
		}else{
			gameObject.GetComponent<BoxCollider>().enabled = true;
		}
	}
}
