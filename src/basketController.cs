/*
 * When a spawned candy enters the trigger, pulses the basket, plays a sound, spawns coin and score
 * popups, destroys the candy and adds its score to the shared game state; after 10 × level candies
 * it advances the level, clears the remaining candies and shows the next-level panel.
 */
using UnityEngine;

public class basketController : MonoBehaviour {

	public GameObject candiesall;
	public GameObject nextlevlPanel;
	public GameObject taps;
	public GameObject coins;
	public GameObject pointpreb;
	public TweenScale basketScale;

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "candy(Clone)") 
		{
			basketScale.enabled = true;
			// Resetting first restarts the pulse from its start, so a catch during a running pulse
			// replays it.
			basketScale.Reset ();
			basketScale.PlayForward ();
			Invoke ("DisableBasketScale",0.4f);

			transform.GetComponent<AudioSource>().Play();
			GameObject tmpCoin = (GameObject)Instantiate (coins);
			tmpCoin.transform.parent = this.gameObject.transform.parent;
			tmpCoin.transform.localScale = new Vector3(1,1,1);
			tmpCoin.transform.position = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y+0.1f, this.gameObject.transform.position.z);

			GameObject tmpPrb = (GameObject)Instantiate (pointpreb);
			tmpPrb.transform.parent = this.gameObject.transform.parent;
			tmpPrb.transform.localScale = new Vector3(1,1,1);
			tmpPrb.transform.position = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y+0.1f, this.gameObject.transform.position.z);
			tmpPrb.gameObject.GetComponent<pointPrebController> ().scorecn = other.gameObject.GetComponent<candyController> ().score;

			Destroy (other.gameObject);
			// Destroy takes effect at the end of the frame, so reading the candy's score here
			// still works.
			GameManager.Instance.currScore += other.gameObject.GetComponent<candyController>().score;
			GameManager.Instance.currCandies++;
			// For example, level 2 needs 20 catches; the count restarts at 0 on level up.
			if(GameManager.Instance.currCandies == 10*GameManager.Instance.currLevel)
			{
				GameManager.Instance.currLevel += 1;
				GameManager.Instance.currCandies = 0;
				GameManager.Instance.lockHud = true;
				// The result also includes the parent itself, so the name check limits removal to
				// spawned candies.
				Transform[] childrenObjs = candiesall.gameObject.transform.GetComponentsInChildren<Transform>();
				foreach( Transform childrenObj in childrenObjs )
				{
					if(childrenObj.gameObject.name=="candy(Clone)") 
					{
						Destroy(childrenObj.gameObject);
					}
				}
				GameManager.Instance.pauseBtnLocked = true;
				nextlevlPanel.gameObject.SetActive(true);
				taps.gameObject.SetActive(false);
			}
		}
	}

    private void DisableBasketScale()
    {
        basketScale.enabled = false;
    }
	
}
