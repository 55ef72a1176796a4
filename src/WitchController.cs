/*
 * Each AnimateWitch call schedules one flip 5 to 9 seconds later, in which the witch faces its
 * direction, tweens to a random height, then alternates direction for next time.
 */
using UnityEngine;

public class WitchController : MonoBehaviour {

	public TweenPosition witchPosition;
	private bool isFwd;

	void TweenWitch()
	{
		if (isFwd) {
			transform.localEulerAngles = Vector3.zero;
		} else {
			transform.localEulerAngles = Vector3.up * 180;
		}
		witchPosition.to = new Vector3(witchPosition.to.x,Random.Range(-300,300),0);
		witchPosition.Play (isFwd);
		audio.Play (2);
		isFwd = !isFwd;
	}

	public void AnimateWitch()
	{
		Invoke ("TweenWitch", Random.Range (5,10));
	}
}
