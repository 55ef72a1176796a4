/*
 * Turns a click into a purchase request: the integer in tag picks one fixed package identifier,
 * which is passed to the shared Store instance.
 */
using UnityEngine;

public class StoreEventsController : MonoBehaviour
{
	public int tag;
	public StoreEventsController()
	{

	}
	
	private void OnClick()
	{
		// Tag values outside 1 to 5, including the default 0, match no case, so the click requests
		// nothing.
		switch (tag)
		{
		case 1:
            Store.Instance.RequestPackage("com.iconic.witch.candy.potion.onelife");
            break;
		case 2:
            Store.Instance.RequestPackage("com.iconic.witch.candy.potion.twolife");
			break;
		case 3:
            Store.Instance.RequestPackage("com.iconic.witch.candy.potion.speed");
			break;
		case 4:
            Store.Instance.RequestPackage("com.iconic.witch.candy.potion.pointinc");
			break;
		case 5:
            Store.Instance.RequestPackage("com.iconic.witch.candy.potion.addfree");
			break;
		}
	}
}
