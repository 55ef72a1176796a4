/*
 * Moves the basket one machine column per click, keeping GameManager.currpos between 1 and 4. The
 * basket goes to that machine's x and keeps its own y and z.
 */
using UnityEngine;

public class tapController : MonoBehaviour {
	public GameObject basket;
	public Transform[] candyMachines;
	public int tag;
	// Use this for initialization
	void Start () {

	}



	// Update is called once per frame
	void Update () {

	}

	void OnClick(){
		// Clicks do nothing while lockHud is set.
		if (GameManager.Instance.lockHud) {
			return;
		}
		// tag 1 increments and any other tag decrements, clamped at the ends; for example, currpos
		// 4 with tag 1 stays 4.
		if (tag == 1) {
			if (GameManager.Instance.currpos<4) {
				GameManager.Instance.currpos++;
			}
		} else {
			if(GameManager.Instance.currpos>1){
				GameManager.Instance.currpos--;
			}
		}
		// Used only if currpos is outside 1 to 4, in which case the basket moves to this button's
		// position.
		Vector3 initpos =new Vector3(this.gameObject.transform.position.x,transform.position.y,this.gameObject.transform.position.z);
		switch (GameManager.Instance.currpos) {
		case 1:
			// The candyMachines index is currpos minus one.
			initpos = new Vector3(candyMachines[0].position.x,basket.transform.position.y,basket.transform.position.z);
			break;
		case 2:
			initpos = new Vector3(candyMachines[1].position.x,basket.transform.position.y,basket.transform.position.z);
			break;
		case 3:
			initpos = new Vector3(candyMachines[2].position.x,basket.transform.position.y,basket.transform.position.z);
			break;
		case 4:
			initpos = new Vector3(candyMachines[3].position.x,basket.transform.position.y,basket.transform.position.z);
			break;
		}
		basket.transform.position = initpos;
	}
}
