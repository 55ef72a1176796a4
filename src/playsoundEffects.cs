using UnityEngine;

/// <summary>
/// Only stores a clip for the inspector and plays nothing itself.
/// </summary>
public class playsoundEffects : MonoBehaviour {
	public AudioClip clip;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
