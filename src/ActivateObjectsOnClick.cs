/*
 * When pressed, activates each GameObject in the objects array, in array order.
 */
using UnityEngine;

public class ActivateObjectsOnClick : MonoBehaviour {
	public GameObject[] objects;
	
	void OnPress(){
		foreach(GameObject o in objects)
			o.SetActive (true);
	}
}
