/*
 * On click, disables or enables the candyController of every spawned candy under parentobj, which
 * freezes or resumes their fall and miss handling. The direction comes from paustate, so each
 * button instance either only pauses or only resumes.
 */
using UnityEngine;

public class pausegamestate : MonoBehaviour {
	public GameObject parentobj;
	public bool paustate;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnClick(){
		if (paustate) {
			
			// The result includes parentobj itself; the name check limits the change to spawned
			// candy clones, each expected to carry a candyController.
			Transform[] t = parentobj.transform.GetComponentsInChildren <Transform>(); 
			for(int i=0;i<t.Length;i++){
				if(t[i].gameObject.name=="candy(Clone)")
					t[i].gameObject.GetComponent<candyController>().enabled=false;
			}
		}
		if(!paustate){
			Transform[] t = parentobj.transform.GetComponentsInChildren <Transform>(); 
			for(int i=0;i<t.Length;i++){
				if(t[i].gameObject.name=="candy(Clone)")
					t[i].gameObject.GetComponent<candyController>().enabled=true;
			}
		}
	}
}
