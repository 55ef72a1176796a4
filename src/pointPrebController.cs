/*
 * A floating score label: it shows scorecn, drifts up 0.1 units at 0.4 units per second (about
 * 0.25 s) and destroys itself one second after Start.
 */
using UnityEngine;

public class pointPrebController : MonoBehaviour {
	public int scorecn;
	private Vector3 nxtPos;
	private float speed = 0.4f;
	// Use this for initialization
	void Start () {
		nxtPos = new Vector3 (transform.position.x,transform.position.y+.1f,transform.position.z);
		Invoke ("destryPoint",1f);
	}
	
	// Update is called once per frame
	void Update () {

		// The text is set every frame, so a scorecn assigned after spawning still appears.
		gameObject.GetComponent<UILabel>().text = scorecn.ToString();
		var step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, nxtPos, step);
	}


	void destryPoint(){
		Destroy (gameObject);
	}
	
}
