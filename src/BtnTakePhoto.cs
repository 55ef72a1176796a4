/*
 * Takes a screenshot on click and, after a delay, passes the saved PNG's path to a static method
 * of an Android Java class, hiding finalButtons while this runs. Start builds the file name,
 * OnClick hides the buttons, requests the capture and schedules savingImage three seconds later,
 * and savingImage checks that the file exists, calls into Java and shows the buttons again. The
 * editor on Windows skips the capture and only logs.
 */
using UnityEngine;
using System.IO;
using System.Runtime.InteropServices;

public class BtnTakePhoto : MonoBehaviour 
{
		public GameObject finalButtons;
		string filePath;
		string fileName; // The name of the screenshot file

		[DllImport("__Internal")]
		private static extern void savePictureToGallery(string path);

		// Initialization
		void Start()
		{
				filePath = null;
				// Built once when the component starts, so every capture from this instance reuses
				// the name; date and time parts are appended without zero padding.
				fileName = "PDR"+System.DateTime.Now.Day.ToString()+System.DateTime.Now.Month.ToString()+System.DateTime.Now.Year.ToString()+System.DateTime.Now.Hour.ToString()+System.DateTime.Now.Minute.ToString()+System.DateTime.Now.Second.ToString()+".png";
		}
		 
		// Handle click event
		void OnClick () 
		{
				if (Application.platform != RuntimePlatform.WindowsEditor)
				{
				
						finalButtons.SetActive(false);
						Application.CaptureScreenshot(fileName);
			
						// Assumes the capture with a bare file name lands in persistentDataPath,
						// which is where Unity writes it on mobile platforms.
						filePath = Application.persistentDataPath + "/" + fileName;
						Debug.Log("Saving");
						// The capture completes at the end of a frame, so the file check waits
						// three seconds instead of running now.
						Invoke("savingImage",3f);
						Debug.Log("Back to Screen");
			
				} 
				else
				{
						Debug.Log ("Can not capture Screenshot from editor");
				}
		}

	void savingImage()
	{
		// Check if we can access  the file 
		if (File.Exists(filePath)) 
		{
			Debug.Log("Saved");
			AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject activityObj = playerClass.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaClass javaObject = new AndroidJavaClass("com.velvario.externalfunctions.MainActivity");
			
			javaObject.CallStatic("takePicture",activityObj,filePath);
		} 
		else
		{
		}
		
		// Runs whether or not the file was found, so the buttons reappear in both cases.
		finalButtons.SetActive(true);
	}
}
