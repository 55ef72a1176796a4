/*
 * Moves a falling candy down to y = -1.5 at a speed chosen each frame from the current level, and
 * on arrival counts it as missed. It then plays its sound, turns off its collider, takes one life
 * (using up purchased lives first) and, for type 3, ends the game before destroying itself.
 */
using UnityEngine;
public class candyController : MonoBehaviour {

	public int type;
	public int score;

	private Vector3 nxtPos;
	/// <summary>
	/// Target height of the fall; x and z keep their start values.
	/// </summary>
	private float yPos = -1.5f;
	private float speed = 0.4f;
	
	void Start () {
		nxtPos = new Vector3 (transform.position.x,yPos,transform.position.z);
	}

	

	void Update () {
		// Levels 3 to 8 use 0.6 to 1.1 in steps of 0.1 and level 9 and up uses 1.2; Speeddrese
		// subtracts 0.1 but never goes above 0.9 from level 7 on. Level 1 keeps the last value,
		// initially 0.4. Example: level 5 with Speeddrese gives 0.7.
		if (GameManager.Instance.currLevel==2) {
			speed = 0.4f;
		}
		if (GameManager.Instance.currLevel==3) {
			speed = 0.6f;	
			if (GameIDs.Instance.Speeddrese) 
			{
				speed = 0.5f;
			}
		}
		
		if (GameManager.Instance.currLevel==4) {
			speed = 0.7f;
			if (GameIDs.Instance.Speeddrese) 
			{
				speed = 0.6f;
			}
		}
		if (GameManager.Instance.currLevel==5) {
			speed = 0.8f;	
			if (GameIDs.Instance.Speeddrese) 
			{
				speed = 0.7f;
			}
		}
		if (GameManager.Instance.currLevel==6) {
			speed = 0.9f;	
			if (GameIDs.Instance.Speeddrese) 
			{
				speed = 0.8f;
			}
		}
		
		if (GameManager.Instance.currLevel==7) {
			speed = 1.0f;	
			if (GameIDs.Instance.Speeddrese) 
			{
				speed = 0.9f;
			}
		}
		if (GameManager.Instance.currLevel==8) {
			speed = 1.1f;	
			if (GameIDs.Instance.Speeddrese) 
			{
				speed = 0.9f;
			}
		}
	
		if (GameManager.Instance.currLevel>=9) {
			speed = 1.2f;	
			if (GameIDs.Instance.Speeddrese) 
			{
				speed = 0.9f;
			}
		}
		
		// MoveTowards returns the target exactly once it is within one step, so the exact Equals
		// check below can succeed.
		var step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, nxtPos, step);
		
		if (transform.position.Equals(nxtPos)) {
			transform.GetComponent<AudioSource>().Play();
			// Disabling the collider takes effect at once, while Destroy only removes the object
			// at the end of the frame.
			gameObject.GetComponent<BoxCollider>().enabled=false;
			
			// Each miss costs exactly one life; a purchased two-life count is spent first, then a
			// one-life count, each reduced along with currlife.
			if(GameIDs.Instance.PurchasedTwoLife>0)
			{
				GameIDs.Instance.PurchasedTwoLife--;
				GameManager.Instance.currlife-=1;
			}
			else if(GameIDs.Instance.PurchasedOneLife>0)
			{
				GameIDs.Instance.PurchasedOneLife--;
				GameManager.Instance.currlife-=1;
			}
			else
			{
				GameManager.Instance.currlife-=1;
			}
			
			// A missed type 3 candy ends the game outright, resetting the candy count and level.
			if(type==3){
				GameManager.Instance.currCandies = 0;
				GameManager.Instance.currLevel = 1;
				GameManager.Instance.gameover = true;
			}
			Destroy(gameObject);
		}
	}

	void distroyCandy(){
		Destroy(gameObject);

	}
}
