using UnityEngine;

public class homeReturn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Reloads the current scene, which discards all state held in the scene.
	/// </summary>
	void OnPress(bool pressed){
		Application.LoadLevel (Application.loadedLevel);
	}
}
