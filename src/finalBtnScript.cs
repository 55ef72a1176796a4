using UnityEngine;

public class finalBtnScript : MonoBehaviour {
	public GameObject[] finlBtn;
	public GameObject shelf;
	[HideInInspector]
	public int index;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick(){
		// Only the fourth click hides this button and the shelf and shows the final buttons.
		// finlBtn needs five entries.
		index++;
		if (index==4) {
			transform.gameObject.SetActive(false);
			shelf.gameObject.SetActive(false);
			for(int i=0;i<5;i++){
				finlBtn[i].gameObject.SetActive(true);
			}
		}
	}
}
