using UnityEngine;

public class randomAnimation : MonoBehaviour {

	public GameObject obj;
	// Use this for initialization
	void Start () {
		animate ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Shows duck3 for half a second, then duck1 for 1 to 5 whole seconds. animate and wakeUp keep
	/// rescheduling each other.
	/// </summary>
	void animate(){
		obj.transform.GetComponent<UISprite>().spriteName = "duck3";
		Invoke ("wakeUp", .5f);
	}

	void wakeUp(){

		obj.transform.GetComponent<UISprite>().spriteName = "duck1";
		System.Random rnd = new System.Random();
		int randomNumber = rnd.Next(1, 6);
		Invoke ("animate", randomNumber);
	}
}
