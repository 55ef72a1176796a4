using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the example's scene afresh, as a new run of the start, and types its commands.</summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Host.Clear();
		PlayerPrefs.DeleteAll();
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Scene.Start();
	}

	/// <summary>Types the commands and returns what they printed.</summary>
	protected static string Run(params string[] commands) => Printed(() => { foreach (var c in commands) Scene.Command(c); });

	protected static string Printed(Action action)
	{
		var output = new StringWriter();
		var before = Console.Out;
		Console.SetOut(output);
		try { action(); }
		finally { Console.SetOut(before); }
		return output.ToString();
	}

	protected static GameObject Find(string name) => GameObject.Find(name);
	protected static GameManager Game => GameManager.Instance;
	protected static candyController[] Candies => Find("candies").GetComponentsInChildren<candyController>();
	protected static float X(string name) => Find(name).transform.position.x;

	/// <summary>Play, start, and the first candy spawns.</summary>
	protected static void StartRound() => Run("tap play", "tap start", "wait 0.2");

	protected static int LaneOf(candyController candy) => Enumerable.Range(1, 4).First(i => X("machine" + i) == candy.transform.position.x);

	protected static void MoveTo(int lane)
	{
		for (int i = 0; i < 3 && Game.currpos != lane; i++) Run(Game.currpos < lane ? "tap right" : "tap left");
	}

	/// <summary>Catches the first candy as the tenth of level 1; returns its score.</summary>
	protected static int CatchTenth()
	{
		var candy = Candies[0];
		Game.currCandies = 9;
		MoveTo(LaneOf(candy));
		Run("wait 4");
		return candy.score;
	}

	/// <summary>Lets the first candy land beside the basket, as the given type.</summary>
	protected static void Miss(int type)
	{
		var candy = Candies[0];
		candy.type = type;
		MoveTo(LaneOf(candy) % 4 + 1);
		Run("wait 4.6");
	}
}
