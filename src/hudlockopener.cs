using UnityEngine;

public class hudlockopener : MonoBehaviour {

	public bool toLock;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Sets lockHud to toLock. Each button either locks or unlocks; it does not toggle.
	/// </summary>
	void OnClick(){
		
		if(toLock){
			GameManager.Instance.lockHud = true;
		}else{
			GameManager.Instance.lockHud = false;
		}
	}
}
