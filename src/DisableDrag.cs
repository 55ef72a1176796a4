/*
 * On click, turns off each listed UIDragObject so those objects can no longer be dragged.
 */
using UnityEngine;

public class DisableDrag : MonoBehaviour {

	public UIDragObject [] objs;

	void OnClick()
	{
		foreach(UIDragObject g in objs)
			g.enabled = false;
	}
}
