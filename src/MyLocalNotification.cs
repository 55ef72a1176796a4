/*
 * Asks for quit confirmation whenever Escape (the Android back key) is pressed and quits the
 * application if Quit is chosen. The alert listener is attached only while the component is
 * enabled, so a disabled instance ignores dialog results.
 */
using UnityEngine;
public class MyLocalNotification:MonoBehaviour
{  
    
    void Update()
    {
         if(Input.GetKeyDown(KeyCode.Escape))
         {
         	EtceteraAndroid.showAlert("Witch Candy Potion","Do you really want to quit Witch Candy Potion?","Quit","No");
         }
    }

    void OnEnable()
    {
         EtceteraAndroidManager.alertButtonClickedEvent += alertButtonClickedEvent;
    }

    void OnDisable()
    {
         EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClickedEvent;
    }

    void alertButtonClickedEvent(string button)
    {
         // Matches the button label passed to showAlert above, so both strings must change
         // together.
         if(button == "Quit")
         {
         	Application.Quit();
         }
    }
}
