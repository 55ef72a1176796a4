// Stand-in for the analytics service: prints each design event it is sent.
using System;

public static class GameAnalytics
{
	public static void NewDesignEvent(string eventId) => Console.WriteLine("Analytics: " + eventId);
}
