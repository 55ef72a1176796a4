/*
 * Shows native Android alert dialogs titled with the game name through EtceteraAndroid, in a
 * one-button form with OK and a two-button form with caller-supplied labels.
 */
using UnityEngine;
public class DialogScript : MonoBehaviour {
	private static DialogScript instance;
	
	public static DialogScript Instance
	    {
	        get 
	        { 
	            // instance is assigned only here, on the first access, and then returned on every
	            // later call.
	            if (instance == null)
	            {
	                instance = new DialogScript();
	            }
	            return instance; 
	        }
	    }
	
	public void AlertView(string message)
    {
        EtceteraAndroid.showAlert("Witch Candy Potion",message,"OK");
    }
    public void AlertView(string message,string option1,string option2)
    {
		EtceteraAndroid.showAlert("Witch Candy Potion",message,option1,option2);
    }
}
