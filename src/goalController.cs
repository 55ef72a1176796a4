/*
 * Each frame, shows the current level and a goal of ten times the level in two UILabels; for
 * example, level 3 shows 30.
 */
using UnityEngine;

public class goalController : MonoBehaviour {

	public GameObject day,eggs;

	void Start () {
	
	}

	void Update () {
		day.gameObject.GetComponent<UILabel> ().text = GameManager.Instance.currLevel.ToString ();
		eggs.gameObject.GetComponent<UILabel> ().text = (10 * GameManager.Instance.currLevel).ToString ();
	}
}
