/*
 * Spawns candies under parentobj on a repeating timer and tears the round down on game over.
 * Update watches GameManager.lockHud to cancel or restart the createCandy timer, and
 * spawnCancelled makes it act only once per change. createCandy picks a random candy type and
 * score and, separately, a random machine column, then sets up an instance of prefab. When
 * GameManager.gameover is set, Update destroys the spawned candies, restores lives, clears the
 * flag and switches to the home and game-over screens.
 */
using UnityEngine;

public class eggCreater : MonoBehaviour {

	public GameObject parentobj, prefab;
	public GameObject homescreen,howtoply,gameOverScreen,taps;
	public Transform[] candyMachines;

	/// <summary>
	/// 0 while spawning is allowed, 1 after a lock cancelled it. No timer runs until lockHud has
	/// been set and then cleared once.
	/// </summary>
	private int spawnCancelled;

	void Start () {
		GameManager.Instance.currLevel = 1;
	}
	// Update is called once per frame
	void Update () {
		if(GameManager.Instance.lockHud&&spawnCancelled==0){
			CancelInvoke("createCandy");
			spawnCancelled=1;
		}
		// The restart interval is 1.5 s from level 3 up and 2 s for levels 1 and 2; the first
		// candy comes after 0.1 s.
		if (!GameManager.Instance.lockHud&&spawnCancelled==1) {
			if(GameManager.Instance.currLevel==3)
			{
				InvokeRepeating ("createCandy", 0.1f, 1.5f);
			}
			else
				if(GameManager.Instance.currLevel==4)
			{
				InvokeRepeating ("createCandy", 0.1f, 1.5f);
			}
			else
				if(GameManager.Instance.currLevel>=5)
			{
				InvokeRepeating ("createCandy", 0.1f, 1.5f);
			}
			else
			{
				InvokeRepeating ("createCandy", 0.1f, 2f);
				}
			spawnCancelled=0;
		}

		if (GameManager.Instance.gameover) {
			Debug.Log("the end");
			// The result includes parentobj itself; the name check picks out only instances of a
			// prefab named candy.
			Transform[] t = parentobj.transform.GetComponentsInChildren <Transform>(); 
			foreach(Transform child in t){
				if(child.gameObject.name=="candy(Clone)")
					Destroy(child.gameObject);
			}
			// Lives go back to totllife alone, without purchased extras.
			GameManager.Instance.currlife = GameManager.Instance.totllife;
			GameManager.Instance.gameover = false;

			taps.gameObject.SetActive(false);
			// spawnCancelled is left as is; once this object is active again, the lock makes
			// Update set it to 1, so clearing lockHud later restarts spawning.
			CancelInvoke("createCandy");
			GameManager.Instance.lockHud = true;
			howtoply.gameObject.SetActive(true);
			// Deactivating this object stops its Update, but the rest of this block still runs.
			this.gameObject.SetActive(false);
			homescreen.gameObject.SetActive(true);
			gameOverScreen.gameObject.SetActive(true);
		}

	}

	void createCandy(){	
		int type = 1;
		int scr =0; 
		Vector3 candyPosition = new Vector3(-0.5f,0.3f,0);
		System.Random random = new System.Random();
		// Next(1, 5) yields 1 to 4: candies 1 and 2 score 1 and 2, candies 3 and 4 score 5, and
		// candy 4 scores 50 when Pointincrese is set.
		int randomNumber = random.Next(1, 5);
		string candy = string.Empty;
		switch(randomNumber){
		case 1:
			candy="candy1";
			type = 1;scr=1;
			break;
		case 2:
			candy="candy2";type = 2;scr=2;
			
			break;
		case 3:
			candy="candy3";
			type = 3;scr=5;
			break;
		case 4:
			candy="candy4";
			
			type = 4;scr=5;
			if(GameIDs.Instance.Pointincrese){
						scr=50;
					}
			break;
			
		}

	    // A second draw picks the column, and SetParticleColor reuses this number, so the particle
	    // colour follows the column, not the candy type.
	    randomNumber = random.Next(1, 5);
		switch(randomNumber)
		{
		case 1:
				// Only x comes from the machine; spawn height is fixed at 0.3.
				candyPosition = new Vector3(candyMachines[0].position.x,0.3f,0);
			break;
		case 2:
				candyPosition = new Vector3(candyMachines[1].position.x,0.3f,0);
			break;
		case 3:
				candyPosition = new Vector3(candyMachines[2].position.x,0.3f,0);
			break;
		case 4:
				candyPosition = new Vector3(candyMachines[3].position.x,0.3f,0);
			
			break;
		}
		GameObject obj = (GameObject)Instantiate(prefab);
		obj.gameObject.GetComponent<UISprite> ().spriteName = candy;
		obj.gameObject.GetComponent<UISprite> ().MakePixelPerfect();
		obj.gameObject.GetComponent<candyController> ().score = scr;
		obj.transform.parent = parentobj.transform;
		// Reset after parenting, so the clone keeps unit local scale under parentobj.
		obj.transform.localScale = new Vector3 (1, 1, 1);
		obj.transform.position = candyPosition;
		SetParticleColor (obj, randomNumber);
		obj.gameObject.transform.GetComponent<candyController> ().type = type;
	}


	/// <summary>
	/// Maps 1 to 4 to four fixed colours and writes the chosen one into indices 0 to 4 of the
	/// colorAnimation of the candy's child ParticleAnimator. Any other value leaves the Color32
	/// default of transparent black.
	/// </summary>
	void SetParticleColor(GameObject obj,int val){

		Color32 colour1 = new Color32(106, 43, 114,255);                  //Deep Purple
		Color32 colour2 = new Color32(84, 174, 0, 255);                   //LowKey Green
		Color32 colour3 = new Color32(255, 231, 0, 255);                  //Bright Yellow
		Color32 colour4 = new Color32(255, 132, 0, 255);                  //Bright Orange
		
		Color32 colRes = new Color32 ();
		switch (val) {
		case 1:
		colRes = colour1;
		break;
		case 2:
		colRes = colour2;
		break;
		case 3:
		colRes = colour3;
		break;
		case 4:
		colRes = colour4;
		break;
		}
		
		Color[] arr = obj.gameObject.GetComponentInChildren<ParticleAnimator> ().colorAnimation;
			for (int i = 0; i < 5; i++) {
				arr[i]=colRes;
			}
			// The edited array is assigned back, so the change applies whether or not the getter
			// returns a copy.
			obj.gameObject.GetComponentInChildren<ParticleAnimator> ().colorAnimation=arr;
	}
	
}
