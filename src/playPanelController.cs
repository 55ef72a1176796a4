using UnityEngine;

public class playPanelController : MonoBehaviour {

	public GameObject[] panels,candyMachines;
	private int machineIndex;
	public GameObject lifelabl;
	// Use this for initialization
	void Start () {
		// Hides every panel and then shows only panels[1], so the array needs at least two
		// entries. The label shows totllife.
		for (int i=0; i<panels.Length; i++) {
			panels[i].gameObject.SetActive(false);
		}
		panels[1].gameObject.SetActive(true);
		lifelabl.gameObject.transform.GetComponent<UILabel>().text = ""+GameManager.Instance.totllife;
	}

	void OnEnable(){

		machineIndex = 0;
		for (int i=0; i<panels.Length; i++) {
			panels[i].gameObject.SetActive(false);
		}
		panels[1].gameObject.SetActive(true);
		lifelabl.gameObject.transform.GetComponent<UILabel>().text = ""+GameManager.Instance.totllife;
	}	
}
