/*
 * Makes a coin bob and vanish: it rises 0.1 units at 0.4 units per second, and each time it
 * reaches its target it aims 0.1 below its current position. It destroys itself one second after
 * Start, so it rises for about 0.25 s and then sinks.
 */
using UnityEngine;

public class coinmovement : MonoBehaviour {

	private Vector3 nxtPos;
	private float speed = 0.4f;
	// Use this for initialization
	void Start () {
		nxtPos = new Vector3 (transform.position.x,transform.position.y+.1f,transform.position.z);
		Invoke ("destryCoin",1f);
	}
	
	// Update is called once per frame
	void Update () {
		var step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, nxtPos, step);
		// Compares the rounded string forms of the positions, so the target counts as reached at
		// display precision rather than by exact equality.
		if (transform.position.ToString()== nxtPos.ToString()) {
			nxtPos = new Vector3 (transform.position.x,transform.position.y-.1f,transform.position.z);
		}
	}

	void destryCoin(){
		Destroy (gameObject);
	}
}
