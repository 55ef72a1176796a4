/*
 * On click, opens a fixed store-page URL through Unity's Application.OpenURL.
 */
using UnityEngine;

public class BtnFeedBack : MonoBehaviour 
{
		void OnClick()
		{
				Application.OpenURL("https://itunes.apple.com/us/app/ana-nail-stylist-design-style/id878985798?ls=1&mt=8");
		}
}
