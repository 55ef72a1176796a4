// Stand-in for the Prime31 Etcetera plug-in's native Android alerts: an alert is printed, and the
// host answers it with one of its buttons.
using System;

public static class EtceteraAndroid
{
	internal static string[] openButtons = new string[0];

	public static void showAlert(string title, string message, params string[] buttons)
	{
		openButtons = buttons;
		Console.WriteLine("Alert \"" + title + "\": " + message + " [" + string.Join("] [", buttons) + "]");
	}
}

public static class EtceteraAndroidManager
{
	public static event Action<string> alertButtonClickedEvent;

	// What the device reports when a button of the open alert is tapped.
	public static void alertButtonClicked(string button)
	{
		if (Array.IndexOf(EtceteraAndroid.openButtons, button) < 0)
		{
			Console.WriteLine("No open alert has a button " + button);
			return;
		}
		EtceteraAndroid.openButtons = new string[0];
		alertButtonClickedEvent?.Invoke(button);
	}
}
