using UnityEngine;

/// <summary>
/// Holds two lock objects from the inspector and has no behaviour of its own.
/// </summary>
public class SelectionLockOpner : MonoBehaviour {
	public GameObject lock1,lock2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
