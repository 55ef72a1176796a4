using UnityEngine;

/// <summary>
/// Clicking this object changes no game state. tostore is set in the inspector.
/// </summary>
public class innerstoreController : MonoBehaviour {

	public bool tostore;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}


	void OnClick()
	{
	}
}
