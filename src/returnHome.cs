/*
 * On click, resets candies, score and level and sets gameover, which eggCreater's Update then
 * handles.
 */
using UnityEngine;

public class returnHome : MonoBehaviour {
	
	void OnClick(){
		GameManager.Instance.currCandies = 0;
		GameManager.Instance.currScore = 0;
		GameManager.Instance.currLevel = 1;
		GameManager.Instance.gameover = true;
	}
}
